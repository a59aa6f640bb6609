/*
 * Hosts the seedling sensor module's navigation and options screens and shows one at a time in
 * ScreenShown. Both screens ask for changes through ShowScreenAction, which lands in
 * FuncaoShowScreenAction. The first screen appears when the model raises MonitorInicializado, and
 * a back request leaves the module through the model's FuncaoVoltar.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;

public partial class ApresentacaoSilviculturaSensorDeMuda : UserControl<ModeloApresentacaoSilviculturaSensorDeMuda, SessaoDoDispositivo, Void>
{
    private readonly ApresentacaoNavegacaoSensorDeMuda apresentacaoNavegacaoSensorDeMuda;
    private readonly ApresentacaoOpcoesSensorDeMuda apresentacaoOpcoesSensorDeMuda;

    public ApresentacaoSilviculturaSensorDeMuda(ApresentacaoNavegacaoSensorDeMuda apresentacaoNavegacaoSensorDeMuda,
        ApresentacaoOpcoesSensorDeMuda apresentacaoOpcoesSensorDeMuda)
    {
        this.apresentacaoNavegacaoSensorDeMuda = apresentacaoNavegacaoSensorDeMuda;
        this.apresentacaoOpcoesSensorDeMuda = apresentacaoOpcoesSensorDeMuda;

        this.apresentacaoNavegacaoSensorDeMuda.ShowScreenAction += FuncaoShowScreenAction;
        this.apresentacaoOpcoesSensorDeMuda.ShowScreenAction += FuncaoShowScreenAction;

        // Both screens are given the module's monitor before either is shown; the navigation
        // screen gets it through its model.
        apresentacaoNavegacaoSensorDeMuda.ModeloApresentacao.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);
        apresentacaoOpcoesSensorDeMuda.SetMonitorDispositivos(ModeloApresentacao.MonitorDispositivos);

        // The sensor position is initialised first, then the navigation screen is shown.
        ModeloApresentacao.MonitorInicializado += (_, _) =>
        {
            ModeloApresentacao.InitializeSensorPosicao();
            FuncaoShowScreenAction(TelasSensorDeMuda.TelaApresentacaoNavegacaoSensorDeMuda);
        };

        InitializeComponent();
    }

    /// <summary>
    /// Because it is async void, callers of ShowScreenAction do not wait for FuncaoVoltar to
    /// complete.
    /// </summary>
    private async void FuncaoShowScreenAction(TelasSensorDeMuda tela)
    {
        switch (tela)
        {
            case TelasSensorDeMuda.TelaApresentacaoNavegacaoSensorDeMuda:
                // Entering navigation without a controller runs ComandoInicializar before the
                // screen is swapped in.
                if (ModeloApresentacao.ModeloAplicacaoControladorSilvicultura.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }
                ScreenShown.Content = apresentacaoNavegacaoSensorDeMuda;
                break;
            case TelasSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda:
                ScreenShown.Content = apresentacaoOpcoesSensorDeMuda;
                break;
            case TelasSensorDeMuda.TelaApresentacaoOpcoesControlador:
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                break;
        }
    }
}
