/*
 * Code-behind for an Avalonia user control that holds a map component: the zoom-in, zoom-out and
 * aerial-view click handlers pass straight through to it, and it is reset to the aerial view each
 * time the control is attached to the visual tree.
 */
using Avalonia;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;

public partial class ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado : UserControl<ModeloApresentacaoConfiguracaoMapaSensorDeMudaSimulado, Void, Void>
{
	public ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado()
	{
		// Loads the XAML, which creates the MapaShapeMaquinaUiComponent field that every handler
		// below uses.
		InitializeComponent();
	}

	protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
	{
		base.OnAttachedToVisualTree(e);
		// Because this runs on every attach, showing the control again starts from the aerial view
		// instead of the last zoom.
		MapaShapeMaquinaUiComponent.VistaAerea();
	}

	/// <summary>
	/// The handlers ignore their sender and event arguments.
	/// </summary>
	private void ZoomIn_OnClick(object sender, RoutedEventArgs e)
	{
		MapaShapeMaquinaUiComponent.ZoomIn();
	}

	private void ZoomOut_OnClick(object sender, RoutedEventArgs e)
	{
		MapaShapeMaquinaUiComponent.ZoomOut();
	}

	private void VistaAerea_OnClick(object sender, RoutedEventArgs e)
	{
		MapaShapeMaquinaUiComponent.VistaAerea();
	}
}
