/*
 * Hosts a navigation view and an options view in one content area and swaps between them whenever
 * either one asks for a screen. The constructor gives both child views the view model's device
 * monitor and subscribes to their screen requests. Once the monitor reports it is initialized, the
 * sensor position is set up and the navigation view is shown. A request for the controller options
 * screen awaits the view model's back action instead.
 */
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;

public partial class ApresentacaoSilviculturaSensorDeMudaSimulado : UserControl<ModeloApresentacaoSilviculturaSensorDeMudaSimulado, SessaoDoDispositivo, Void>
{
    private readonly ApresentacaoNavegacaoSensorDeMudaSimulado apresentacaoNavegacaoSensorDeMudaSimulado;
    private readonly ApresentacaoOpcoesSensorDeMudaSimulado apresentacaoOpcoesSensorDeMudaSimulado;

    public ApresentacaoSilviculturaSensorDeMudaSimulado(ApresentacaoNavegacaoSensorDeMudaSimulado apresentacaoNavegacaoSensorDeMudaSimulado, 
        ApresentacaoOpcoesSensorDeMudaSimulado apresentacaoOpcoesSensorDeMudaSimulado)
    {
        this.apresentacaoNavegacaoSensorDeMudaSimulado = apresentacaoNavegacaoSensorDeMudaSimulado;
        this.apresentacaoOpcoesSensorDeMudaSimulado = apresentacaoOpcoesSensorDeMudaSimulado;
        
        // Both child views raise requests into the same handler, so either one can change the
        // displayed screen.
        this.apresentacaoNavegacaoSensorDeMudaSimulado.ShowScreenAction += FuncaoShowScreenAction;
        this.apresentacaoOpcoesSensorDeMudaSimulado.ShowScreenAction += FuncaoShowScreenAction;

        // Both child views receive the same monitor instance: the navigation view through its view
        // model, the options view directly.
        apresentacaoNavegacaoSensorDeMudaSimulado.ModeloApresentacao.SetMonitorDispositivos(this.ModeloApresentacao.MonitorDispositivos);
        apresentacaoOpcoesSensorDeMudaSimulado.SetMonitorDispositivos(this.ModeloApresentacao.MonitorDispositivos);

        ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
        
        InitializeComponent();
    }

    private void OnMonitorInicializado(object? sender, EventArgs e)
    {
        ModeloApresentacao.InitializeSensorPosicao();
        FuncaoShowScreenAction(TelasSensorDeMudaSimulado.TelaApresentacaoNavegacaoSensorDeMudaSimulado);
    }

    /// <summary>
    /// Because this handler is async void, it returns to the event source at its first await, and
    /// callers cannot wait for the back action to finish.
    /// </summary>
    private async void FuncaoShowScreenAction(TelasSensorDeMudaSimulado tela)
    {
        switch (tela)
        {
            case TelasSensorDeMudaSimulado.TelaApresentacaoNavegacaoSensorDeMudaSimulado:

                // The initialize command runs only while no controller exists, so returning to
                // navigation does not reinitialize.
                if (ModeloApresentacao.ModeloAplicacaoControladorSilvicultura.Controlador == null)
                {
                    ModeloApresentacao.ComandoInicializar.Execute(null);
                }

                ScreenShown.Content = apresentacaoNavegacaoSensorDeMudaSimulado;
                break;

            case TelasSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado:
                ScreenShown.Content = apresentacaoOpcoesSensorDeMudaSimulado;
                break;

            case TelasSensorDeMudaSimulado.TelaApresentacaoOpcoesControlador:
                await ModeloApresentacao.FuncaoVoltar().WithSync();
                break;

            // Any other value leaves the current screen unchanged.
            default:
                break;
        }
    }
}
