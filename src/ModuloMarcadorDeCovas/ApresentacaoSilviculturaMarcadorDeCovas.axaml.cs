/*
 * Hosts two child screens, navigation and option configuration, and swaps which one fills the
 * ScreenShown area when either child raises ShowScreenAction. The parent's device monitor is
 * handed to both children at construction. Once that monitor reports it is initialized, the
 * position sensor is set up and navigation is shown. The constructor sets no screen itself.
 */
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;

public partial class ApresentacaoSilviculturaMarcadorDeCovas : UserControl<ModeloApresentacaoSilviculturaMarcadorDeCovas, SessaoDoDispositivo, Void>
{
    private readonly ApresentacaoNavegacaoMarcadorDeCovas apresentacaoNavegacaoMarcadorDeCovas;
    private readonly ApresentacaoConfiguracaoOpcaoMarcadorDeCovas apresentacaoConfiguracaoOpcaoMarcadorDeCovas;

    [SuppressMessage("ReSharper", "CoVariantArrayConversion")]
    public ApresentacaoSilviculturaMarcadorDeCovas(ApresentacaoNavegacaoMarcadorDeCovas apresentacaoNavegacaoMarcadorDeCovas,
        ApresentacaoConfiguracaoOpcaoMarcadorDeCovas apresentacaoConfiguracaoOpcaoMarcadorDeCovas)
    {
        // Builds the markup tree, including the ScreenShown host that FuncaoShowScreenAction
        // fills.
        InitializeComponent();

        this.apresentacaoNavegacaoMarcadorDeCovas = apresentacaoNavegacaoMarcadorDeCovas;
        this.apresentacaoConfiguracaoOpcaoMarcadorDeCovas = apresentacaoConfiguracaoOpcaoMarcadorDeCovas;

        // Both children report to the same handler, so either can switch to the other screen or
        // request going back.
        this.apresentacaoNavegacaoMarcadorDeCovas.ShowScreenAction += FuncaoShowScreenAction;
        this.apresentacaoConfiguracaoOpcaoMarcadorDeCovas.ShowScreenAction += FuncaoShowScreenAction;

        // Navigation gets the monitor through its own ModeloApresentacao, while configuration
        // takes it directly. Either way, all three views share one monitor.
        this.apresentacaoNavegacaoMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        this.apresentacaoConfiguracaoOpcaoMarcadorDeCovas.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
    }

    private void OnMonitorInicializado(object sender, System.EventArgs e)
    {
        // The sensor is initialized before navigation is shown, so the screen opens with the
        // sensor ready.
        ModeloApresentacao.InitializeSensorPosicao();
        FuncaoShowScreenAction(TelasMarcadorDeCovas.TelaApresentacaoNavegacaoMarcadorDeCovas);
    }

    private async void FuncaoShowScreenAction(TelasMarcadorDeCovas tela)
    {
        switch (tela)
        {
            case TelasMarcadorDeCovas.TelaApresentacaoNavegacaoMarcadorDeCovas:
                ScreenShown.Content = apresentacaoNavegacaoMarcadorDeCovas;
                // Initialization runs only while no controller exists, so returning to navigation
                // later does not repeat it.
                if (ModeloApresentacao.ModeloAplicacaoControladorSilvicultura.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }

                break;
            case TelasMarcadorDeCovas.TelaApresentacaoConfiguracaoOpcaoMarcadorDeCovas:
                ScreenShown.Content = apresentacaoConfiguracaoOpcaoMarcadorDeCovas;
                break;
            case TelasMarcadorDeCovas.TelaApresentacaoOpcoesControlador:
                // ScreenShown keeps its current content here. Values not listed in the switch
                // leave the screen unchanged.
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                break;
        }
    }
}
