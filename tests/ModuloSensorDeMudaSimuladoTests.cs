/*
 * Exercises the simulated seedling-sensor module, which needs no readings file: when switched on,
 * the simulation drives the machine at 5 km/h and seedlings are counted at the saved spacing.
 * Tests open the module from the controller options and reach its options screen through the
 * navigation's side menu. They then switch tabs (0 configuration, 1 operation summary, 2 report, 3
 * map) to read a run back. The settings tests reopen a Sistema on the same folder to check
 * persistence.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Xunit;
using ConfiguracaoSimulado = Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.ApresentacaoConfiguracaoSensorDeMudaSimulado;

namespace Solribex.Silvicultura.Tests;

public class ModuloSensorDeMudaSimuladoTests
{
    private static ApresentacaoNavegacaoSensorDeMudaSimulado AbrirModulo(Sistema sistema)
    {
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao1);
        Assert.IsType<ApresentacaoSilviculturaSensorDeMudaSimulado>(sistema.TelaAtual);
        // The module screen wraps a navigation view; that inner view is returned because it holds
        // the model and buttons the tests use.
        return Mostrada<ApresentacaoNavegacaoSensorDeMudaSimulado>(sistema);
    }

    /// <summary>
    /// Single demands exactly one control of the type on the current screen.
    /// </summary>
    private static T Mostrada<T>(Sistema sistema) where T : Control =>
        sistema.TelaAtual!.GetVisualDescendants().OfType<T>().Single();

    /// <summary>Opens the side menu of the navigation and touches the gear: the Opções screen, on its first tab</summary>
    private static ApresentacaoOpcoesSensorDeMudaSimulado AbrirOpcoes(Sistema sistema, ApresentacaoNavegacaoSensorDeMudaSimulado navegacao)
    {
        // The side menu is found by name. A tap on its 100-wide border opens it, then the first
        // button in its logical tree opens the options.
        var menu = navegacao.GetVisualDescendants().OfType<ButtonContentExpander>().Single(e => e.Name == "ExpanderSupEsquerdo");
        sistema.Tocar(menu.GetVisualDescendants().OfType<Border>().First(b => b.Width == 100));
        sistema.Tocar(menu.GetLogicalDescendants().OfType<Button>().First());
        return Mostrada<ApresentacaoOpcoesSensorDeMudaSimulado>(sistema);
    }

    private static Control Aba(Sistema sistema, ApresentacaoOpcoesSensorDeMudaSimulado opcoes, int indice)
    {
        opcoes.GetVisualDescendants().OfType<SolribexTabControl>().Single().SelectedIndex = indice;
        sistema.Processar();
        // The tab's page is read from the presenter named ConfiguracaoShown, which holds the view
        // of the selected tab.
        return (Control)opcoes.GetVisualDescendants().OfType<ContentPresenter>().Single(c => c.Name == "ConfiguracaoShown").Content!;
    }

    /// <summary>
    /// Matches a button through any text block inside it; two buttons with the same text make
    /// Single throw.
    /// </summary>
    private static Button Botao(Control tela, string texto) =>
        tela.GetVisualDescendants().OfType<Button>().Single(b => b.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == texto));

    private static void Digitar(Control tela, string descricao, string texto) =>
        tela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(t => t.VDescriptionText == descricao).VText = texto;

    private static List<string?> Textos(Control tela) => tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();

    [AvaloniaFact]
    public void ASimulacaoContaMudasNoEspacamentoSalvoEOsTemposAndam()
    {
        using var sistema = new Sistema();
        var navegacao = AbrirModulo(sistema);
        // Tab 0 holds the configuration view.
        var configuracao = Assert.IsType<ConfiguracaoSimulado>(Aba(sistema, AbrirOpcoes(sistema, navegacao), 0));
        Digitar(configuracao, "Distância Teórica entre as Mudas", "2");
        sistema.Executar(configuracao.ModeloApresentacao.ComandoSalvar);
        sistema.Tocar(Botao(configuracao, "Voltar"));
        // Voltar must bring back the very navigation instance opened earlier, not a new one.
        Assert.Same(navegacao, Mostrada<ApresentacaoNavegacaoSensorDeMudaSimulado>(sistema));
        var operacao = navegacao.ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;

        // The single CustomButton on the navigation switches the simulation on.
        sistema.Tocar(navegacao.GetVisualDescendants().OfType<CustomButton>().Single());
        sistema.Avancar(10);

        Assert.True(operacao.Simulacao.Estado.Ativo);
        Assert.Equal(6, operacao.DadosOperacao.TotalMudas); // 10 s at 5 km/h = 13.9 m, one seedling every 2 m
        // 9.75 s rather than 10 is recorded as worked, which the display shows as 00:00:09.
        Assert.Equal(9.75f, operacao.DadosOperacao.TempoTrabalhado);
        Assert.Equal(9.75f, operacao.TempoTotal);
        Assert.Contains("00:00:09", Textos(navegacao));
        Assert.Equal((float?)5, navegacao.GetVisualDescendants().OfType<Solribex.Apresentacao.Graficos.Avalonia.TachometerUI>().Single().Valor);
    }

    [AvaloniaFact]
    public void MarcarMudaContaUmaNaHora()
    {
        using var sistema = new Sistema();
        var navegacao = AbrirModulo(sistema);
        var operacao = navegacao.ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;

        // A hand mark adds one seedling stamped with the harness time and does not start the
        // simulation.
        sistema.Tocar(Botao(navegacao, "Marcar Muda"));

        Assert.Equal(1, operacao.DadosOperacao.TotalMudas);
        Assert.Equal(sistema.Relogio.GetLocalNow().DateTime, Assert.Single(operacao.Mudas).DataHora);
        Assert.False(operacao.Simulacao.Estado.Ativo);
    }

    [AvaloniaFact]
    public void AConfiguracaoSalvaVoltaNoProximoInicio()
    {
        string pasta;
        using (var sistema = new Sistema(pasta: Directory.CreateTempSubdirectory("silvicultura").FullName))
        {
            // The folder path is kept beyond the using block so the second Sistema can open it.
            pasta = sistema.Pasta;
            var configuracao = Assert.IsType<ConfiguracaoSimulado>(Aba(sistema, AbrirOpcoes(sistema, AbrirModulo(sistema)), 0));
            // The comma is typed as the decimal separator; the reopened parameter is expected to
            // read 2.5.
            Digitar(configuracao, "Distância Teórica entre as Mudas", "2,5");
            Digitar(configuracao, "Largura do Trabalho (m)", "4");
            Digitar(configuracao, "GPS até Sensor - Distancia Eixo X (m)", "1,5");
            sistema.Executar(configuracao.ModeloApresentacao.ComandoSalvar);
        }

        using (var sistema = new Sistema(pasta: pasta))
        {
            var configuracao = Aba(sistema, AbrirOpcoes(sistema, AbrirModulo(sistema)), 0);
            var campos = configuracao.GetVisualDescendants().OfType<VTextBoxWithLabel>().Select(t => t.VText).ToList();
            // The fields show the saved text as typed; the fourth field, never edited, shows 0.
            Assert.Equal(new[] { "2,5", "4", "1,5", "0" }, campos);
            Assert.Equal(2.5, sistema.Obter<ModeloAplicacaoControladorSilviculturaSensorDeMuda>().ParametrosEditavel.Distancia.Value);
        }
        // The folder is deleted only after both Sistema instances are disposed.
        Directory.Delete(pasta, true);
    }

    [AvaloniaFact]
    public void ORelatorioListaAsMudasContadasEAOperacaoAsSoma()
    {
        using var sistema = new Sistema();
        var navegacao = AbrirModulo(sistema);
        var operacao = navegacao.ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;
        sistema.Executar(operacao.ComandoLigarSimulacao);
        sistema.Avancar(8); // 11.1 m: three seedlings at the 3 m default
        // The hand mark makes four seedlings, which the report lists as four "Muda" rows and the
        // summary card totals as "4".
        sistema.Executar(navegacao.ModeloApresentacao.ComandoMarcarPonto);

        var opcoes = AbrirOpcoes(sistema, navegacao);
        var relatorio = Assert.IsType<ApresentacaoRelatorioSensorDeMudaSimulado>(Aba(sistema, opcoes, 2));
        var textos = Textos(relatorio);
        Assert.Equal(4, textos.Count(t => t == "Muda"));
        Assert.Equal(4, textos.Count(t => t == "02/03/2026"));
        Assert.Contains("Trabalho 02/03/2026", textos);
        Assert.Contains("00:00:07", textos);
        Assert.Contains("100%", textos);

        var resumo = Assert.IsType<ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado>(Aba(sistema, opcoes, 1));
        Assert.Equal("4", resumo.GetVisualDescendants().OfType<TextBlockCard>().Single(c => c.TitleCard == "Quantidade De Mudas").ContentCard);
        Assert.IsType<ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado>(Aba(sistema, opcoes, 3));
    }

    [AvaloniaFact]
    public void OSimuladoNaoTemEletronicaMasTemSeusDadosDeTrabalho()
    {
        using var sistema = new Sistema();
        AbrirModulo(sistema);
        // Two Voltar steps go back past the module and the controller options to the start screen.
        sistema.Voltar();
        sistema.Voltar();

        sistema.Executar(Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoConfigurar);
        var instalacao = Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual).ModeloApresentacao;
        // The installation screen's configuration command cannot run for the simulated module,
        // which has no electronics.
        Assert.False(instalacao.ComandoConfiguracao.CanExecute(null));
        sistema.Executar(instalacao.ComandoDadosTrabalho);
        sistema.Executar(Assert.IsType<ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoIndicadores);
        Assert.IsType<ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void UmCampoVazioOuQueNaoENumeroVale0()
    {
        using var sistema = new Sistema();
        var configuracao = Aba(sistema, AbrirOpcoes(sistema, AbrirModulo(sistema)), 0);

        // No save follows: typing alone updates the editable parameters, and text that does not
        // parse, or is empty, becomes 0.
        Digitar(configuracao, "Distância Teórica entre as Mudas", "dois");
        Digitar(configuracao, "Largura do Trabalho (m)", "");

        var parametros = sistema.Obter<ModeloAplicacaoControladorSilviculturaSensorDeMuda>().ParametrosEditavel;
        Assert.Equal(0, parametros.Distancia.Value);
        Assert.Equal(0, parametros.LarguraDoTrabalho.Value);
    }

    [AvaloniaFact]
    public void DesligarASimulacaoParaDeContar()
    {
        using var sistema = new Sistema();
        var operacao = AbrirModulo(sistema).ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;
        sistema.Executar(operacao.ComandoLigarSimulacao);
        sistema.Avancar(8);
        var contadas = operacao.DadosOperacao.TotalMudas;

        // The same command toggles the simulation, so this second call switches it off.
        sistema.Executar(operacao.ComandoLigarSimulacao);
        sistema.Avancar(8);

        Assert.False(operacao.Simulacao.Estado.Ativo);
        Assert.Equal(0, operacao.Simulacao.Estado.Velocidade!.Value.Value);
        // Three seedlings for 8 s at 5 km/h, about 11.1 m over the 3 m default spacing; the count
        // then stays frozen while the simulation is off.
        Assert.Equal(3, contadas);
        Assert.Equal(contadas, operacao.DadosOperacao.TotalMudas);
    }
}
