/*
 * Code-behind for a view typed to ModeloApresentacaoInformacoes, with both other type arguments
 * set to Void.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;


namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;


public partial class ApresentacaoInformacoes : UserControl<ModeloApresentacaoInformacoes, Void, Void>
{
    public ApresentacaoInformacoes()
    {
        // Loads the controls declared in the markup; this must run before any of them is used.
        InitializeComponent();
    }
}
