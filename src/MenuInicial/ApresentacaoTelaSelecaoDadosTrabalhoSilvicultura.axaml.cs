/*
 * Declares the work-data selection screen as a partial user control parameterized by its
 * presentation model, a pair of controller-type and work identities, and Void.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;

/// <summary>
/// Avalonia user control for the work data selection screen.
/// </summary>
public partial class ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura : Solribex.Apresentacao.Avalonia.Preview.UserControl<
	Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial.ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura,
	Tuple<
		Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador,
		Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados.IdentidadeTrabalho
	>,
	Void
>
{
	public ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura()
	{
		// Loads the layout from the paired markup; child elements exist only after this call.
		InitializeComponent();
	}
}
