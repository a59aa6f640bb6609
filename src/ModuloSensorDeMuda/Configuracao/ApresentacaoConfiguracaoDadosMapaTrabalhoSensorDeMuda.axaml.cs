/*
 * Code-behind of the seedling sensor worked-area map. Its three buttons call the map component
 * directly to zoom in, zoom out or switch to the aerial view, and its model carries only the
 * monitor it receives.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;

public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda : UserControl<ModeloApresentacaoConfiguracaoMapaSensorDeMuda, Void, Void>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda()
    {
        InitializeComponent();
    }

    private void ZoomIn_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomIn();

    private void ZoomOut_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomOut();

    private void VistaAerea_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.VistaAerea();
}
