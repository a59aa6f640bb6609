/*
 * Hosts the options area of the SensorDeMudaSimulado module: a tab strip picks which of four
 * injected child views fills one content host, and requests to leave this area go out through the
 * ShowScreenAction event. The constructor stores the children, relays the configuration child's
 * own screen requests outward, builds the XAML and opens on the configuration view.
 * SetMonitorDispositivos hands one device monitor to the child view models, and the back button
 * asks the owner for the navigation screen.
 */
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Avalonia.Input;

using Solribex.Apresentacao.Avalonia.Tab;


using Avalonia.Controls;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

namespace  Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;

public partial class ApresentacaoOpcoesSensorDeMudaSimulado : UserControl<ModeloApresentacaoOpcoesSensorDeMudaSimulado, Void, Void>
{
     /// <summary>
     /// The child views are created once and kept, so switching tabs only swaps which instance is
     /// shown and each keeps its state between visits.
     /// </summary>
     private readonly ModuloSensorDeMudaSimulado.ApresentacaoConfiguracaoSensorDeMudaSimulado
        apresentacaoConfiguracaoSensorDeMudaSimulado;

    private readonly ApresentacaoRelatorioSensorDeMudaSimulado
        apresentacaoRelatorioSensorDeMudaSimulado;
    
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado
        apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado;

    private readonly ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado
        apresentacaoConfiguracaoOperacaoSensorDeMudaSimulado;

    public ApresentacaoOpcoesSensorDeMudaSimulado(ModuloSensorDeMudaSimulado.ApresentacaoConfiguracaoSensorDeMudaSimulado
            apresentacaoConfiguracaoSensorDeMudaSimulado,
        ApresentacaoRelatorioSensorDeMudaSimulado apresentacaoRelatorioSensorDeMudaSimulado,
        ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado
            apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado,
        ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado apresentacaoConfiguracaoOperacaoSensorDeMudaSimulado)
    {
        this.apresentacaoConfiguracaoSensorDeMudaSimulado = apresentacaoConfiguracaoSensorDeMudaSimulado;
        // The lambda reads ShowScreenAction when it fires, not when it is attached, so handlers
        // subscribed to this control after construction still get the child's requests.
        this.apresentacaoConfiguracaoSensorDeMudaSimulado.ShowScreenAction += tela => ShowScreenAction?.Invoke(tela);
        this.apresentacaoRelatorioSensorDeMudaSimulado = apresentacaoRelatorioSensorDeMudaSimulado;
        this.apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado =
            apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado;
        this.apresentacaoConfiguracaoOperacaoSensorDeMudaSimulado = apresentacaoConfiguracaoOperacaoSensorDeMudaSimulado;

        
        // Must come before the first screen is shown: ConfiguracaoShown comes from the XAML, and
        // until it exists the show call below returns without doing anything.
        InitializeComponent();
        FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado);
        
    }

    /// <summary>
    /// Only the configuration, work-map data and report view models receive the monitor; the
    /// operation view is not passed it here.
    /// </summary>
    public void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        apresentacaoConfiguracaoSensorDeMudaSimulado.ModeloApresentacao.SetMonitorDispositivos(monitor);
        
                apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado.ModeloApresentacao
                    .SetMonitorDispositivos(monitor);
                apresentacaoRelatorioSensorDeMudaSimulado.ModeloApresentacao
                    .SetMonitorDispositivos(monitor);
    }

    public event Action<TelasSensorDeMudaSimulado> ShowScreenAction;
    /// <summary>
    /// Maps the selected tab position to a screen, e.g. index 2 gives the report screen, whose view
    /// then fills ConfiguracaoShown. A selection index not listed, such as -1 when nothing is
    /// selected, falls back to the configuration screen.
    /// </summary>
    private void SolribexTabControl_BarraSeletorSensorDeMuda(object? sender, SelectionChangedEventArgs e)
    {
         // Only a SolribexTabControl sender carries the SelectedIndex used below; any other sender
         // is ignored.
         if (sender is not SolribexTabControl solribexTabControl) return;
         switch (solribexTabControl.SelectedIndex)
         {
             case 0:
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado);
                 break;
             case 1:
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoOperacaoSensorDeMudaSimulado);
                 break;
             
             case 2:
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoRelatorioSensorDeMudaSimulado);
                 break;
             case 3: 
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoMapaSensorDeMudaSimulado);
                 break;
             case 4:
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoConfiguracaoGpsMudaSimulado);
                 break;
             default:
                 FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado);
                 break;
         }
    }
    /// <summary>
    /// Goes back by raising this control's own event with the navigation screen, so the owning view
    /// decides what replaces this one.
    /// </summary>
    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSensorDeMudaSimulado.TelaApresentacaoNavegacaoSensorDeMudaSimulado);
    }
    
     /// <summary>
     /// Replaces the host's Content with the matching stored child view; a screen with no case here
     /// leaves the current content in place.
     /// </summary>
     private void FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMudaSimulado tela)
    {
        if (ConfiguracaoShown == null) return;
        
        switch (tela)
        {
            case TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoSensorDeMudaSimulado;
                break;
            case TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoOperacaoSensorDeMudaSimulado:
                    ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoSensorDeMudaSimulado;
                break;
            case TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoRelatorioSensorDeMudaSimulado:
                    ConfiguracaoShown.Content = apresentacaoRelatorioSensorDeMudaSimulado;
                break;
           case TelasConfiguracaoSensorDeMudaSimulado.TelaApresentacaoMapaSensorDeMudaSimulado:
                    ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado;
                break;
        }
    }
}
