using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class ModuloSensorDeMudaTests
{
    /// <summary>Stopped 1 s, moving 1 s with the implement off, then 4 s working at 2 m/s while seedlings pass; GPS lost at the end</summary>
    private static readonly string[] Leituras =
    {
        "0;0;0;0;1;0", "1;7.2;0;0;1;0", "2;7.2;2;0;1;0",
        "3;7.2;4;0;1;1", "4;7.2;6;0;1;2", "5;7.2;8;0;1;4", "6;0;10;0;0;5",
    };

    private static ModuloApresentacaoNavegacaoSensorDeMuda AbrirModulo(Sistema sistema)
    {
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao0);
        var modulo = Assert.IsType<ApresentacaoSilviculturaSensorDeMuda>(sistema.TelaAtual);
        return Assert.IsType<ApresentacaoNavegacaoSensorDeMuda>(modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoSensorDeMuda>().Single())
            .ModeloApresentacao;
    }

    private static void Digitar(Control tela, string descricao, string texto) =>
        tela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(t => t.VDescriptionText == descricao).VText = texto;

    [AvaloniaFact]
    public void ANavegacaoSegueAsLeiturasComALarguraSalva()
    {
        using var sistema = new Sistema(Leituras);
        var configuracao = sistema.Obter<ApresentacaoConfiguracaoSensorDeMuda>();
        sistema.Janela.Content = configuracao;
        sistema.Processar();
        Digitar(configuracao, "Largura do Trabalho (m)", "5");
        sistema.Executar(configuracao.ModeloApresentacao.ComandoSalvar);
        var navegacao = AbrirModulo(sistema);
        var operacao = navegacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;

        sistema.Avancar(2);
        sistema.Executar(operacao.ComandoLigarDesligar);
        sistema.Avancar(4);

        Assert.True(operacao.Controlador.Estado.Ligado);
        Assert.Equal(1f, operacao.DadosOperacao.TempoParado);
        Assert.Equal(1f, operacao.DadosOperacao.TempoTranslado);
        Assert.Equal(4f, operacao.DadosOperacao.TempoTrabalhado);
        Assert.Equal(6f, operacao.TempoTotal);
        Assert.Equal(0.003, operacao.DadosOperacao.AreaTrabalhada, 6);
        Assert.Equal(1.8, operacao.Rendimento, 6);
        Assert.Equal(5, operacao.DadosOperacao.TotalMudas);
        Assert.Equal(0, operacao.SensorDistancia.DistanciaReal, 6);
        var textos = sistema.TelaAtual!.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.Contains("00:00:04", textos);
        Assert.Contains("00:00:06", textos);
    }
}
