/*
 * Code-behind of the irrigation worked-area map. Its model carries only the monitor it receives.
 * Its three buttons drive the map component directly to zoom in, zoom out or switch to the aerial
 * view, without going through the model.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas : UserControl<ModeloApresentacaoConfiguracaoMapaIrrigacaoBlocoDeValvulas, Void, Void>
{
    public ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas()
    {
        InitializeComponent();
    }

    private void ZoomIn_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomIn();

    private void ZoomOut_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomOut();

    private void VistaAerea_OnClick(object? sender, RoutedEventArgs e) => MapaShapeMaquinaUiComponent.VistaAerea();
}
