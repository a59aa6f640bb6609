namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao
{
    /// <summary>
    /// Tela de configuração do Sensor De Mudas Simulado
    /// </summary>
    public class ApresentacaoConfiguracaoSensorDeMudaSimulado : Solribex.Apresentacao.Avalonia.Preview.UserControl<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao.ModeloApresentacaoConfiguracaoSensorDeMudaSimulado>
    {
        public ApresentacaoConfiguracaoSensorDeMudaSimulado()
        {
            this.InitializeComponent();
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
