/*
 * Code-behind for a map view control whose button clicks and attach event each forward to one call
 * on the MapaShapeMaquinaUiComponent map element, which holds all zoom and view state.
 */
using Avalonia;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao
{
    //[ModuloMarcaDeCovas] ApresentacaoConfiguracaoDadosMapaTrabalho
    public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas : UserControl<
            ModeloApresentacaoConfiguracaoMapaMarcadorDeCovas, Void, Void>
    {   
    
        public ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas()
        {
            // Loads the markup and assigns the named map element, so it must run before any
            // handler touches it.
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every attach, so the map returns to VistaAerea each time the control is shown
        /// again.
        /// </summary>
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            MapaShapeMaquinaUiComponent.VistaAerea();
        }
        
        private void ZoomIn_OnClick(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut_OnClick(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        private void VistaAerea_OnClick(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.VistaAerea();
        }
    }
}
