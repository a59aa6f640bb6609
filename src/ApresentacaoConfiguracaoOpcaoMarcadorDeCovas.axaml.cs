/*
 * Hosts a tab bar and a content area, ConfiguracaoShown, and swaps four injected sub-views into
 * that area as the selected tab changes. The constructor stores the views, builds the markup tree
 * and then shows the main configuration view. SetMonitorDispositivos passes a device monitor on to
 * the view models of three of the views. The back button raises ShowScreenAction so a subscriber
 * can navigate away. Selecting the report view runs its load command before it is displayed.
 */
using System;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;
using Avalonia.Input;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;

public partial class
    ApresentacaoConfiguracaoOpcaoMarcadorDeCovas : UserControl<ModeloApresentacaoConfiguracaoOpcaoMarcadorDeCovas>
{
    /// <summary>
    /// The sub-views are created outside and kept for the control's lifetime, so switching tabs
    /// reassigns the same instances to Content and their state is kept.
    /// </summary>
    private readonly
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoMarcadorDeCovas
        apresentacaoConfiguracaoMarcadorDeCovas;

    private readonly
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoRelatorioMarcadorDeCovas
        apresentacaoRelatorioMarcadorDeCovas;
    private readonly ApresentacaoConfiguracaoOperacaoMarcadorDeCovas apresentacaoConfiguracaoOperacaoMarcadorDeCovas;

    private readonly
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas
        apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;

    public ApresentacaoConfiguracaoOpcaoMarcadorDeCovas(
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas
            apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas,
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoMarcadorDeCovas
            apresentacaoConfiguracaoMarcadorDeCovas,
        Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoRelatorioMarcadorDeCovas
            apresentacaoRelatorioMarcadorDeCovas,
        ApresentacaoConfiguracaoOperacaoMarcadorDeCovas apresentacaoConfiguracaoOperacaoMarcadorDeCovas)
    {
        this.apresentacaoConfiguracaoMarcadorDeCovas = apresentacaoConfiguracaoMarcadorDeCovas;
        this.apresentacaoRelatorioMarcadorDeCovas = apresentacaoRelatorioMarcadorDeCovas;
        this.apresentacaoConfiguracaoOperacaoMarcadorDeCovas = apresentacaoConfiguracaoOperacaoMarcadorDeCovas;
        this.apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas = apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;
        // Must run before the first FuncaoShowConfiguracaoAction call, because ConfiguracaoShown
        // comes from the markup; if it is still null, nothing is shown.
        InitializeComponent();

        FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas);
    }

    /// <summary>
    /// Raised only by the back button; with no subscriber the invoke is skipped.
    /// </summary>
    public event Action<TelasMarcadorDeCovas> ShowScreenAction;

    /// <summary>
    /// The operation view is not given the monitor; only the main configuration, work-map data and
    /// report views receive it.
    /// </summary>
    public void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        apresentacaoConfiguracaoMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoRelatorioMarcadorDeCovas.ModeloApresentacao.SetMonitorDispositivos(monitor);
    }

    /// <summary>
    /// Maps the tab index to a screen. Index 0 and any unmatched index, such as -1 when no tab is
    /// selected or a fifth tab, show the main configuration view.
    /// </summary>
    void SolribexTabControl_BarraSeletorMarcadorDeCovas(object? sender, SelectionChangedEventArgs e)
    {
        // Events from any other sender type are ignored and the current content stays.
        if (sender is not SolribexTabControl solribexTabControl)
            return;

        switch (solribexTabControl.SelectedIndex)
        {
            default:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas
                    .TelaApresentacaoConfiguracaoMarcadorDeCovas);
                break;
            case 0:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas
                    .TelaApresentacaoConfiguracaoMarcadorDeCovas);
                break;
            case 1:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas
                    .TelaApresentacaoConfiguracaoOperacaoMarcadorDeCovas);
                break;
            case 2:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas
                    .TelaApresentacaoRelatorioMarcadorDeCovas);
                break;
            case 3:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas
                    .TelaApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas);
                break;
        }
    }

    void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        // Leaves navigation to the subscriber, which receives the navigation screen value.
        ShowScreenAction?.Invoke(TelasMarcadorDeCovas.TelaApresentacaoNavegacaoMarcadorDeCovas);
    }

    /// <summary>
    /// Does nothing while ConfiguracaoShown is null; an enum value with no matching case also
    /// leaves the current content unchanged.
    /// </summary>
    private void FuncaoShowConfiguracaoAction(TelasConfiguracaoMarcadorDeCovas tela)
    {
        if (ConfiguracaoShown == null)
            return;

        switch (tela)
        {
            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoMarcadorDeCovas;
                break;

            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoOperacaoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoMarcadorDeCovas;
                break;

            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoRelatorioMarcadorDeCovas:
            {
                // The load command runs with a null parameter each time this tab is shown and
                // before the view is placed, so the report is reloaded on every visit.
                apresentacaoRelatorioMarcadorDeCovas.ModeloApresentacao.ComandoCarregar.Execute(null);
                ConfiguracaoShown.Content = apresentacaoRelatorioMarcadorDeCovas;
                break;
            }

            case TelasConfiguracaoMarcadorDeCovas.TelaApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas;
                break;
        }
    }
}
