using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao {
    public class ApresentacaoConfiguracaoOperacaoMarcadorDeCovas : UserControl<
        ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas> {

        public ApresentacaoConfiguracaoOperacaoMarcadorDeCovas() {
            this.InitializeComponent();
        }

        [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
        [ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
