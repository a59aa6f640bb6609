/*
 * Headless Avalonia tests of the forestry start menu. Each test builds a Sistema with the settings
 * it needs (operator, machine, device language), runs presentation-model commands through it and
 * checks which view became TelaAtual, using Voltar to step back one screen. Several tests first
 * pick an implement through ComandoConfiguracao0 and step back twice, because the module,
 * electronics and GPS screens are only reachable once an implement is in use. The language test
 * changes the process-wide default cultures, so it restores them before it ends.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class MenuInicialTests
{
    [AvaloniaFact]
    public void TelaInicialMostraOperadorEMaquinaDasConfiguracoes()
    {
        // The operator and machine given here become the configured names that the start screen
        // must show as text.
        using var sistema = new Sistema(operador: "Ana Souza", maquina: "Trator 7");

        var tela = Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual);
        // Collects the text of every TextBlock in the rendered start view, so the names are
        // checked as they are displayed, not as model properties.
        var textos = tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.Contains("Ana Souza", textos);
        Assert.Contains("Trator 7", textos);

        var modelo = tela.ModeloApresentacao;
        // Each command opens its own screen, and Voltar returns to the start screen so the next
        // command starts from the same place.
        sistema.Executar(modelo.ComandoGerenciar);
        Assert.IsType<ApresentacaoInformacoes>(sistema.TelaAtual);
        sistema.Voltar();
        sistema.Executar(modelo.ComandoInstalar);
        Assert.IsType<ApresentacaoOpcoesControlador>(sistema.TelaAtual);
        sistema.Voltar();
        sistema.Executar(modelo.ComandoConfigurar);
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void SemOperadorNaoSeNavegaNemSeInstala()
    {
        // An empty operator name is the case under test; every other setting keeps the Sistema
        // defaults.
        using var sistema = new Sistema(operador: "");

        var modelo = Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao;
        // With no operator, operation is off, so both navigating and installing must refuse to
        // run.
        Assert.False(modelo.OperacaoHabilitada);
        Assert.False(modelo.ComandoNavegar.CanExecute(null));
        Assert.False(modelo.ComandoInstalar.CanExecute(null));
    }

    [AvaloniaFact]
    public void EscolherOImplementoAbreSeuModuloQuePassaASerOEmUso()
    {
        using var sistema = new Sistema();
        // The full name is needed because this model type is not brought in by the usings of this
        // file.
        var inicial = sistema.Obter<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial.ModeloApresentacaoTelaInicialSilvicultura>();
        sistema.Executar(inicial.ComandoInstalar);
        var escolha = Assert.IsType<ApresentacaoOpcoesControlador>(sistema.TelaAtual).ModeloApresentacao;

        // Picking the first controller option opens the seedling-sensor module and makes it the
        // implement in use.
        sistema.Executar(escolha.ComandoConfiguracao0);

        Assert.IsType<ApresentacaoSilviculturaSensorDeMuda>(sistema.TelaAtual);
        // Two steps back return to the start screen, where ComandoNavegar must reopen the same
        // module type without asking again.
        sistema.Voltar();
        sistema.Voltar();
        sistema.Executar(inicial.ComandoNavegar);
        Assert.IsType<ApresentacaoSilviculturaSensorDeMuda>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void OIdiomaDoDispositivoDaACulturaDaEscolhaDoImplemento()
    {
        // The try/finally is needed because the device language sets the static default cultures,
        // which would otherwise leak into later tests.
        try
        {
            using var sistema = new Sistema(idioma: "Ingles");
            // The hook is attached before navigating, so it records the culture in force when the
            // choice view sets its content.
            var culturaAoCarregar = CulturaAoCarregar(sistema.Obter<ApresentacaoOpcoesControlador>());
            sistema.Executar(sistema.Obter<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial.ModeloApresentacaoTelaInicialSilvicultura>().ComandoInstalar);

            // The language "Ingles" must set the thread default culture to en-US, and the view
            // must have loaded under that culture.
            Assert.Equal("en-US", CultureInfo.DefaultThreadCurrentCulture?.Name);
            Assert.Equal("en-US", culturaAoCarregar());

            // the other two copies of the choice load their view in the device's language too
            using var outro = new Sistema(idioma: "Ingles");
            // ApresentacaoOpcoesControladorSilvicultura exists under both imported Aplicativo
            // namespaces, so the full names choose which copy each fresh Sistema checks.
            var doMenu = CulturaAoCarregar(outro.Obter<Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial.ApresentacaoOpcoesControladorSilvicultura>());
            // Navigating by the menu model type is what loads this copy's view.
            outro.Navegador.Navegar<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial.ModeloApresentacaoOpcoesControladorSilvicultura>();
            Assert.Equal("en-US", doMenu());
            using var terceiro = new Sistema(idioma: "Ingles");
            var daRaiz = CulturaAoCarregar(terceiro.Obter<Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ApresentacaoOpcoesControladorSilvicultura>());
            terceiro.Navegador.Navegar<ModeloApresentacaoOpcoesControladorSilvicultura>();
            Assert.Equal("en-US", daRaiz());
        }
        finally
        {
            // Setting both defaults back to null returns to the system culture for any test that
            // runs after this one.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = null;
        }
    }

    /// <summary>The UI culture in force when the view's XAML last set its content</summary>
    private static Func<string?> CulturaAoCarregar(UserControl tela)
    {
        // Starts as null, so the returned function reports null if the content was never set.
        string? cultura = null;
        tela.PropertyChanged += (_, e) =>
        {
            // Other property changes are ignored, and only content changes update the value. Each
            // later change overwrites it, so the last load wins.
            if (e.Property == ContentControl.ContentProperty)
            {
                cultura = CultureInfo.DefaultThreadCurrentUICulture?.Name;
            }
        };
        // The closure reads the captured variable when called, which is after navigation has
        // happened.
        return () => cultura;
    }

    [AvaloniaFact]
    public void ConfiguracaoSilviculturaLevaAEletronicaEAosDadosDoTrabalhoDoImplemento()
    {
        // Opening the module first and stepping back twice makes an implement in use, which
        // enables the electronics item on the configuration menu.
        using var sistema = new Sistema();
        var escolha = sistema.Obter<ModeloApresentacaoOpcoesControlador>();
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(escolha.ComandoConfiguracao0);
        sistema.Voltar();
        sistema.Voltar();

        // The configuration menu offers electronics and work data. Work data branches into alarms,
        // indicators and maps, each opening a seedling-sensor screen.
        sistema.Executar(Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoConfigurar);
        var instalacao = Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual).ModeloApresentacao;
        sistema.Executar(instalacao.ComandoConfiguracao);
        Assert.IsType<ApresentacaoConfiguracaoEletronicaSensorDeMuda>(sistema.TelaAtual);
        sistema.Voltar();

        sistema.Executar(instalacao.ComandoDadosTrabalho);
        var dados = Assert.IsType<ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(sistema.TelaAtual).ModeloApresentacao;
        // The alarms item opens the seedling-sensor report screen, not a separate alarm list.
        sistema.Executar(dados.ComandoAlarmes);
        Assert.IsType<ApresentacaoRelatorioSensorDeMuda>(sistema.TelaAtual);
        sistema.Voltar();
        sistema.Executar(dados.ComandoIndicadores);
        Assert.IsType<ApresentacaoConfiguracaoOperacaoSensorDeMuda>(sistema.TelaAtual);
        sistema.Voltar();
        sistema.Executar(dados.ComandoMapas);
        Assert.IsType<ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void EscapeNaJanelaVoltaDeUmaTelaAbertaSozinha()
    {
        // The same preparation as the previous test brings the data selection screen and then its
        // indicators screen.
        using var sistema = new Sistema();
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao0);
        sistema.Voltar();
        sistema.Voltar();
        sistema.Executar(Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoConfigurar);
        sistema.Executar(Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoDadosTrabalho);
        // The data screen instance is kept so the test can later check that Escape returns to this
        // exact object, not a new one.
        var dados = Assert.IsType<ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(sistema.TelaAtual);
        sistema.Executar(dados.ModeloApresentacao.ComandoIndicadores);
        Assert.IsType<ApresentacaoConfiguracaoOperacaoSensorDeMuda>(sistema.TelaAtual);

        // The Escape key goes to the headless window itself, not to the view. Processar then lets
        // the window handle it before the checks.
        sistema.Janela.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
        sistema.Processar();

        // Escape must go back one step: the earlier data screen is again both the current screen
        // and the window content.
        Assert.Same(dados, sistema.TelaAtual);
        Assert.Same(dados, sistema.Janela.Content);
    }

    [AvaloniaFact]
    public void SemImplementoEmUsoNaoHaEletronicaNemMapa()
    {
        // With no implement chosen, the configuration menu must disable electronics and the
        // information screen must disable GPS information.
        using var sistema = new Sistema();
        sistema.Executar(Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoConfigurar);

        Assert.False(Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoConfiguracao.CanExecute(null));
        Assert.False(sistema.Obter<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial.ModeloApresentacaoInformacoes>().InformacaoGpsCommand.CanExecute(null));
    }
}
