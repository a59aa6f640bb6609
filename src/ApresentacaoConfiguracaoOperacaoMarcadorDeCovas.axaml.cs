/*
 * Avalonia view bound to ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas through the generic
 * UserControl base; its constructor loads the matching XAML markup.
 */
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;

public class ApresentacaoConfiguracaoOperacaoMarcadorDeCovas : UserControl<ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas, Void, Void>
{
    public ApresentacaoConfiguracaoOperacaoMarcadorDeCovas()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Passing false skips AvaloniaXamlLoader.Load, so the control gets no markup-defined content.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if(loadXaml == true)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
