/*
 * Navigation screen model for the simulated seedling sensor. It keeps the application model for
 * the view and offers a command that marks a point through MarcarPonto. It builds the map model
 * when the device monitor arrives.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;

/// <summary>
/// Navegação do sensor de muda simulado: a simulação, a operação ao vivo, a marcação de mudas e o mapa
/// </summary>
public partial class ModuloApresentacaoNavegacaoSensorDeMudaSimulado : ModeloApresentacaoNavegacao
{
    [ObservableProperty] private ModeloAplicacaoMapa? modeloAplicacaoMapa;

    public ModuloApresentacaoNavegacaoSensorDeMudaSimulado(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao,
        TimeProvider relogio) : base(relogio)
    {
        ModeloAplicacaoControladorSilviculturaSensorDeMuda = modeloAplicacao;
        ComandoMarcarPonto = new RelayCommand(modeloAplicacao.MarcarPonto);
    }

    public ModeloAplicacaoControladorSilviculturaSensorDeMuda ModeloAplicacaoControladorSilviculturaSensorDeMuda { get; }

    public IRelayCommand ComandoMarcarPonto { get; }

    public override void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        base.SetMonitorDispositivos(monitor);
        // ModeloAplicacaoMapa stays null until SetMonitorDispositivos runs. Each call builds a new
        // map model over the given monitor after the base call.
        ModeloAplicacaoMapa = new ModeloAplicacaoMapa(monitor);
    }
}
