/*
 * Hosts a tabbed set of settings screens for the seedling sensor, and swaps four injected child
 * views in and out of one content area as the tab selection changes. The constructor builds the
 * markup and then shows the configuration view first. Tab index changes pass through a single
 * routing method that picks the child view to show. A separate event tells the owner to leave for
 * the navigation screen. The owner supplies the device monitor afterwards, and that monitor is
 * forwarded to the child view models.
 */
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Controls;
using Avalonia.Input;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao
{
    public partial class ApresentacaoOpcoesSensorDeMuda : UserControl<ModeloApresentacaoOpcoesSensorDeMuda, Void, Void>
    {
        /// <summary>
        /// The child views are received once and kept. Switching tabs reassigns the same instances
        /// as content, so each view keeps its state between visits.
        /// </summary>
        private readonly ApresentacaoConfiguracaoSensorDeMuda apresentacaoConfiguracaoSensorDeMuda;
        private readonly ApresentacaoRelatorioSensorDeMuda apresentacaoRelatorioSensorDeMuda;
        private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda;
        private readonly ApresentacaoConfiguracaoOperacaoSensorDeMuda apresentacaoConfiguracaoOperacaoSensorDeMuda;

        public ApresentacaoOpcoesSensorDeMuda
        (
            ApresentacaoConfiguracaoSensorDeMuda
                apresentacaoConfiguracaoSensorDeMuda,
            ApresentacaoRelatorioSensorDeMuda
                apresentacaoRelatorioSensorDeMuda,
            ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda
                apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda,
            ApresentacaoConfiguracaoOperacaoSensorDeMuda
                apresentacaoConfiguracaoOperacaoSensorDeMuda
        )
        {
            this.apresentacaoConfiguracaoSensorDeMuda = apresentacaoConfiguracaoSensorDeMuda;
            this.apresentacaoRelatorioSensorDeMuda = apresentacaoRelatorioSensorDeMuda;
            this.apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda =
                apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda;
            this.apresentacaoConfiguracaoOperacaoSensorDeMuda = apresentacaoConfiguracaoOperacaoSensorDeMuda;
            // This must run before the routing call below, because that call needs the content
            // host that the markup creates.
            InitializeComponent();
            // This shows the configuration view from the start instead of leaving the area empty
            // until the first tab change.
            FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda);
        }

        /// <summary>
        /// This is raised when the user leaves this screen. The owner subscribes to it to switch
        /// the main screen, and nothing happens if there are no subscribers.
        /// </summary>
        public event Action<TelasSensorDeMuda>? ShowScreenAction;

        /// <summary>
        /// The owner calls this after construction. Until then, the child view models have no
        /// device monitor.
        /// </summary>
        public void SetMonitorDispositivos(MonitorDispositivos monitor)
        {
            apresentacaoConfiguracaoSensorDeMuda.ModeloApresentacao.SetMonitorDispositivos(monitor);
            apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda.ModeloApresentacao.SetMonitorDispositivos(monitor);
            apresentacaoRelatorioSensorDeMuda.ModeloApresentacao.SetMonitorDispositivos(monitor);
        }

        private void SolribexTabControl_BarraSeletorSensorDeMuda
        (
            object? sender,
            SelectionChangedEventArgs e
        )
        {
            // Selection events from any other sender are ignored.
            if (sender is not Solribex.Apresentacao.Avalonia.Tab.SolribexTabControl solribexTabControl) return;
            switch (solribexTabControl.SelectedIndex)
            {
                // Any index outside 0 to 4 falls back to the configuration view, just like index
                // 0. For example, an index of -1 when no tab is selected shows that view.
                default:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda);
                    break;
                case 0:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda);
                    break;
                case 1:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoOperacaoSensorDeMuda);
                    break;
                case 2:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoRelatorioSensorDeMuda);
                    break;
                case 3:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoMapaSensorDeMuda);
                    break;
                case 4:
                    FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda.TelaApresentacaoConfiguracaoGpsSensorDeMuda);
                    break;
            }
        }

        /// <summary>
        /// The null-conditional call skips the invoke when no handler has been attached.
        /// </summary>
        private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
        {
            ShowScreenAction?.Invoke(TelasSensorDeMuda.TelaApresentacaoNavegacaoSensorDeMuda);
        }

        /// <summary>
        /// This maps a screen value to the matching kept child view and sets it as the displayed
        /// content. A value with no matching case leaves the current content unchanged.
        /// </summary>
        private void FuncaoShowConfiguracaoAction(TelasConfiguracaoSensorDeMuda tela)
        {
            // If the content host from the markup is missing, no view is assigned.
            if (ConfiguracaoShown == null) return;
            switch (tela)
            {
                case TelasConfiguracaoSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda:
                    ConfiguracaoShown.Content = apresentacaoConfiguracaoSensorDeMuda;
                    break;
                case TelasConfiguracaoSensorDeMuda.TelaApresentacaoOperacaoSensorDeMuda:
                    ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoSensorDeMuda;
                    break;
                case TelasConfiguracaoSensorDeMuda.TelaApresentacaoRelatorioSensorDeMuda:
                    ConfiguracaoShown.Content = apresentacaoRelatorioSensorDeMuda;
                    break;
                case TelasConfiguracaoSensorDeMuda.TelaApresentacaoMapaSensorDeMuda:
                    ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda;
                    break;
            }
        }
    }
}
