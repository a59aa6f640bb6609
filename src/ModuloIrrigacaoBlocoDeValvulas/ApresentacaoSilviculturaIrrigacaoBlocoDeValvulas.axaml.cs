/*
 * Hosts the irrigation module's navigation and options screens and shows one at a time in
 * ScreenShown. Requests reach FuncaoShowScreenAction in two ways: from the options screen's
 * ShowScreenAction, or from the navigation controller's TelaPedida, which FuncaoTelaPedida turns
 * into a screen. The navigation screen first appears once the model raises MonitorInicializado. A
 * back request leaves the module through the model's FuncaoVoltar.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;

public partial class ApresentacaoSilviculturaIrrigacaoBlocoDeValvulas : UserControl<ModeloApresentacaoSilviculturaIrrigacaoBlocoDeValvulas, SessaoDoDispositivo, Void>
{
    private readonly ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas apresentacaoNavegacaoIrrigacaoBlocoDeValvulas;
    private readonly ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas;

    public ApresentacaoSilviculturaIrrigacaoBlocoDeValvulas(ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas apresentacaoNavegacaoIrrigacaoBlocoDeValvulas,
        ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas)
    {
        this.apresentacaoNavegacaoIrrigacaoBlocoDeValvulas = apresentacaoNavegacaoIrrigacaoBlocoDeValvulas;
        this.apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas = apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas;

        // TelaPedida only carries the requests that RealizarAcao does not handle itself, which are
        // the config and back requests. Simulation and worked-area requests never arrive here.
        this.apresentacaoNavegacaoIrrigacaoBlocoDeValvulas.ModeloApresentacao.MControle.TelaPedida += FuncaoTelaPedida;
        this.apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas.ShowScreenAction += FuncaoShowScreenAction;

        // The options screen gets the module's monitor here, before either screen is shown.
        apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);

        // The sensor position is set up before the first screen appears, and the navigation screen
        // is only shown once the monitor is ready.
        ModeloApresentacao.MonitorInicializado += (_, _) =>
        {
            ModeloApresentacao.InitializeSensorPosicao();
            FuncaoShowScreenAction(TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoNavegacaoIrrigacaoBlocoDeValvulas);
        };

        InitializeComponent();
    }

    /// <summary>
    /// Maps a controller action to a screen; actions without a case are ignored.
    /// </summary>
    private void FuncaoTelaPedida(FuncoesControladoras funcao)
    {
        switch (funcao)
        {
            case FuncoesControladoras.VMudarTelaParaTelaConfigPrincipal_Enum:
                FuncaoShowScreenAction(TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas);
                break;
            case FuncoesControladoras.VVoltarTela_Enum:
                FuncaoShowScreenAction(TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoOpcoesControlador);
                break;
        }
    }

    /// <summary>
    /// Being async void, it can serve as an event handler, but in the back case the caller does not
    /// wait for FuncaoVoltar to finish.
    /// </summary>
    private async void FuncaoShowScreenAction(TelasIrrigacaoBlocoDeValvulas tela)
    {
        switch (tela)
        {
            case TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoNavegacaoIrrigacaoBlocoDeValvulas:
                // If the module is entered with no controller yet, ComandoInicializar runs before
                // the navigation screen is swapped in.
                if (ModeloApresentacao.ModeloAplicacaoControladorSilvicultura.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }
                ScreenShown.Content = apresentacaoNavegacaoIrrigacaoBlocoDeValvulas;
                break;
            case TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas:
                ScreenShown.Content = apresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas;
                break;
            case TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoOpcoesControlador:
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                break;
        }
    }
}
