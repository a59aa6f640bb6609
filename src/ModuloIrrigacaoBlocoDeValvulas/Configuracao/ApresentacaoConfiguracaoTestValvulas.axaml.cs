using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao; 

///<inheritdoc/>
public class ApresentacaoConfiguracaoTestValvulas : UserControl<ModeloApresentacaoConfiguracaoTestValvulas, Void, Void> {
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.2.0")]
    internal global::Solribex.Apresentacao.Avalonia.Headers.VHeader BarraStatus;

    public ApresentacaoConfiguracaoTestValvulas() {
        InitializeComponent(true);
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.2.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true) {
        if (loadXaml) {
            AvaloniaXamlLoader.Load(this);
        }
        var nameScope = this.FindNameScope();
        BarraStatus = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
    }
}
