/*
 * Base for the module screen of one forestry implement. ComandoInicializar links the implement's
 * controller and starts its operation. Navigation makes that operation the monitor's active one
 * again once it has been initialized. With a null operation, the command clears the controller and
 * starts nothing.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

/// <summary>
/// Tela de módulo de um implemento da silvicultura: inicializa a operação do implemento e volta ao menu
/// </summary>
public abstract class ModeloApresentacaoConfiguracaoSilvicultura : ModeloApresentacaoConfiguracao
{
    private readonly INavegador navegador;
    private readonly IOperacaoSilvicultura? operacao;

    protected ModeloApresentacaoConfiguracaoSilvicultura(MonitorDispositivos monitorDispositivos, INavegador navegador,
        IOperacaoSilvicultura? operacao) : base(monitorDispositivos)
    {
        this.navegador = navegador;
        this.operacao = operacao;
        // Sets the controller first, then calls IniciarOperacao, which itself sets the monitor's
        // active operation and resets times, area and alarms.
        ComandoInicializar = new RelayCommand(() =>
        {
            ModeloAplicacaoControladorSilvicultura.Controlador = operacao?.Controlador;
            operacao?.IniciarOperacao();
        });
    }

    public ModeloAplicacaoControladorSilvicultura ModeloAplicacaoControladorSilvicultura { get; } = new();

    public IRelayCommand ComandoInicializar { get; }

    public override void AoNavegar(object? parametro)
    {
        // Acts only after initialization; on a first visit the active operation stays as it is
        // until ComandoInicializar runs.
        if (ModeloAplicacaoControladorSilvicultura.Controlador is not null)
        {
            MonitorDispositivos.OperacaoAtiva = operacao;
        }
        base.AoNavegar(parametro);
    }

    /// <summary>O sensor começa onde a máquina está</summary>
    public void InitializeSensorPosicao() => MonitorDispositivos.Implemento.Posicao = MonitorDispositivos.VeiculoSelecionado.Posicao;

    /// <summary>
    /// Returns the navigator's task so callers can await the return.
    /// </summary>
    public Task FuncaoVoltar() => navegador.Voltar();
}
