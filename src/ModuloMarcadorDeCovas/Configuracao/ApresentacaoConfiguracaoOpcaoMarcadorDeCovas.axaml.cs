/*
 * Implements a tabbed settings screen for the pit marker that hosts four injected child views and
 * shows one at a time in the ConfiguracaoShown content host. A tab selection is mapped to a screen
 * value, and FuncaoShowConfiguracaoAction turns that value into the child view placed in the host.
 * SetMonitorDispositivos hands a device monitor to the child view models that take one. The back
 * button raises ShowScreenAction so the owner can switch to the navigation screen.
 */
using System;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Tab;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao;

public partial class ApresentacaoConfiguracaoOpcaoMarcadorDeCovas : UserControl<ModeloApresentacaoConfiguracaoOpcaoMarcadorDeCovas>
{
    /// <summary>
    /// The child views are injected once and kept for the control's lifetime, so switching tabs
    /// reuses the same instances and their state survives.
    /// </summary>
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;
    private readonly ApresentacaoConfiguracaoMarcadorDeCovas apresentacaoConfiguracaoMarcadorDeCovas;
    private readonly ApresentacaoRelatorioMarcadorDeCovas apresentacaoRelatorioMarcadorDeCovas;
    private readonly ApresentacaoConfiguracaoOperacaoMarcadorDeCovas apresentacaoConfiguracaoOperacaoMarcadorDeCovas;

    public ApresentacaoConfiguracaoOpcaoMarcadorDeCovas(
        ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas,
        ApresentacaoConfiguracaoMarcadorDeCovas apresentacaoConfiguracaoMarcadorDeCovas,
        ApresentacaoRelatorioMarcadorDeCovas apresentacaoRelatorioMarcadorDeCovas,
        ApresentacaoConfiguracaoOperacaoMarcadorDeCovas apresentacaoConfiguracaoOperacaoMarcadorDeCovas
        )
    {
        this.apresentacaoConfiguracaoMarcadorDeCovas = apresentacaoConfiguracaoMarcadorDeCovas;
        this.apresentacaoRelatorioMarcadorDeCovas = apresentacaoRelatorioMarcadorDeCovas;
        this.apresentacaoConfiguracaoOperacaoMarcadorDeCovas = apresentacaoConfiguracaoOperacaoMarcadorDeCovas;
        this.apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas = apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;
        // InitializeComponent assigns the ConfiguracaoShown host from the markup, so it must run
        // before the initial show; otherwise the null guard would return early and the host would
        // stay empty.
        InitializeComponent();
        FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas);
    }

    /// <summary>
    /// Evento para trocar de tela.
    /// </summary>
    public event Action<TelasMarcadorDeCovas>? ShowScreenAction;

    public void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        // Forwards the same monitor to the configuration, work-map data and report view models;
        // the operation view is not given it here.
        apresentacaoConfiguracaoMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoRelatorioMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
    }

    private void SolribexTabControl_BarraSeletorMarcadorDeCovas(object? sender, SelectionChangedEventArgs e)
    {
        // Only selection changes raised by a SolribexTabControl are handled; any other sender is
        // ignored.
        if (sender is not SolribexTabControl control) return;

        switch (control.SelectedIndex)
        {
            // Covers any index outside 0 to 4, for example -1 when nothing is selected, by falling
            // back to the main configuration view.
            default:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas);
                break;
            case 0:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas);
                break;
            case 1:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoOperacaoMarcadorDeCovas);
                break;
            case 2:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoRelatorioMarcadorDeCovas);
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas);
                break;
            case 4:
                // For the GPS screen, FuncaoShowConfiguracaoAction has no matching case and
                // reaches its default, so the host keeps the previous tab's view. For example,
                // selecting tab 2 and then tab 4 still shows the report.
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoGpsMarcadorDeCovas);
                break;
        }
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        // If nothing has subscribed to ShowScreenAction, tapping back does nothing.
        ShowScreenAction?.Invoke(TelasMarcadorDeCovas.TelaApresentacaoNavegacaoMarcadorDeCovas);
    }

    private void FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas tela)
    {
        // Guards against the host not existing yet, which is the case before InitializeComponent
        // has run.
        if (ConfiguracaoShown == null) return;

        // Each case assigns the stored child instance to the host's Content; a screen value with
        // no case leaves the current content unchanged.
        switch (tela)
        {
            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoMarcadorDeCovas;
                return;
            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoOperacaoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoMarcadorDeCovas;
                return;
            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoRelatorioMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoRelatorioMarcadorDeCovas;
                return;
            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;
                break;
            default:
                return;
        }
    }
}
