using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class MenuInicialTests
{
    [AvaloniaFact]
    public void TelaInicialMostraOperadorEMaquinaDasConfiguracoes()
    {
        using var sistema = new Sistema(operador: "Ana Souza", maquina: "Trator 7");

        var tela = Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual);
        var textos = tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.Contains("Ana Souza", textos);
        Assert.Contains("Trator 7", textos);
        Assert.True(tela.ModeloApresentacao.OperacaoHabilitada);

        // their screens are not in the build yet
        var modelo = tela.ModeloApresentacao;
        Assert.All(new[] { modelo.ComandoGerenciar, modelo.ComandoNavegar, modelo.ComandoInstalar, modelo.ComandoConfigurar },
            comando => Assert.False(comando.CanExecute(null)));
    }

    [AvaloniaFact]
    public void SemOperadorNaoSeNavegaNemSeInstala()
    {
        using var sistema = new Sistema(operador: "");

        var modelo = Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao;
        Assert.False(modelo.OperacaoHabilitada);
        Assert.False(modelo.ComandoNavegar.CanExecute(null));
        Assert.False(modelo.ComandoInstalar.CanExecute(null));
    }
}
