using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;

public class ApresentacaoConfiguracaoSensorDeMuda : UserControl<ModeloApresentacaoConfiguracaoSensorDeMuda, Void, Void>
{
    public ApresentacaoConfiguracaoSensorDeMuda()
    {
        InitializeComponent();
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
    }
}
