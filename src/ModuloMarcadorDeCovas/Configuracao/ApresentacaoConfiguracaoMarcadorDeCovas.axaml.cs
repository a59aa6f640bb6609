/*
 * Code-behind for an Avalonia user control typed to ModeloApresentacaoConfiguracaoMarcadorDeCovas,
 * with Void as its other two type arguments.
 */
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao;

public partial class
    ApresentacaoConfiguracaoMarcadorDeCovas  : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoMarcadorDeCovas, Void, Void>
{
    public ApresentacaoConfiguracaoMarcadorDeCovas()
    {
        // Loads the control's XAML-defined content; without this call the view shows nothing.
        InitializeComponent();
    }
}
