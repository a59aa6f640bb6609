/*
 * Runs the hole-marker (MarcadorDeCovas) module end to end in a headless Avalonia window through
 * the Sistema harness. A replayed readings script moves the machine. The helpers save a spacing
 * and a working width, open the module and switch the implement on. Each test then reads the same
 * run back from the navigation screen, the options tabs, the report or the saved-job screens.
 * Tests that need saved settings call Configurar before AbrirModulo, and call Operar after it.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao;
using OpcaoMarcadorDeCovas = Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ApresentacaoConfiguracaoOpcaoMarcadorDeCovas;
using OperacaoMarcadorDeCovas = Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ApresentacaoConfiguracaoOperacaoMarcadorDeCovas;
using OutraOpcaoMarcadorDeCovas = Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoOpcaoMarcadorDeCovas;
using OutraOperacaoMarcadorDeCovas = Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoOperacaoMarcadorDeCovas;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class ModuloMarcadorDeCovasTests
{
    /// <summary>Stopped 1 s, moving 1 s, then 6 s at 2 m/s; GPS lost with the last reading (that stretch counts no metres)</summary>
    private static readonly string[] Leituras =
    {
        "0;0;0;0;1;0", "1;7.2;0;0;1;0", "2;7.2;2;0;1;0", "3;7.2;4;0;1;0", "4;7.2;6;0;1;0",
        "5;7.2;8;0;1;0", "6;7.2;10;0;1;0", "7;7.2;12;0;1;0", "8;0;14;0;0;0",
    };

    /// <summary>
    /// Goes through the controller options screen first because its model's ComandoConfiguracao2 is
    /// what opens this module, as the type check on TelaAtual confirms. The module view is returned
    /// so tests can search its visual tree.
    /// </summary>
    private static ApresentacaoSilviculturaMarcadorDeCovas AbrirModulo(Sistema sistema)
    {
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao2);
        return Assert.IsType<ApresentacaoSilviculturaMarcadorDeCovas>(sistema.TelaAtual);
    }

    /// <summary>Switches the implement on after the first 2 s (stopped, then moving) and lets the readings run out</summary>
    private static ModeloAplicacaoControladorSilviculturaMarcadorDeCovas Operar(Sistema sistema)
    {
        var operacao = sistema.Obter<ModeloAplicacaoControladorSilviculturaMarcadorDeCovas>();
        // The first two seconds replay the stopped reading and the first moving one with the
        // implement off, so they count as stopped and travel time. Switching on at t=2 leaves six
        // seconds of work, up to the last reading at t=8.
        sistema.Avancar(2);
        sistema.Executar(operacao.ComandoLigarDesligar);
        sistema.Avancar(6);
        return operacao;
    }

    /// <summary>
    /// The view is put into the window and processed first so its templated text boxes exist before
    /// Digitar searches them. The values are saved through the model's command, and the window is
    /// cleared afterwards.
    /// </summary>
    private static void Configurar(Sistema sistema, string distancia, string largura)
    {
        var configuracao = sistema.Obter<ApresentacaoConfiguracaoMarcadorDeCovas>();
        sistema.Janela.Content = configuracao;
        sistema.Processar();
        Digitar(configuracao, "Distância Teórica entre as Covas", distancia);
        Digitar(configuracao, "Largura do Trabalho (m)", largura);
        sistema.Executar(configuracao.ModeloApresentacao.VCommandButtonSave);
        sistema.Janela.Content = null;
    }

    /// <summary>
    /// Single throws if no box, or more than one, carries the label, so a renamed or duplicated
    /// field fails here rather than typing into the wrong box.
    /// </summary>
    private static void Digitar(Control tela, string descricao, string texto) =>
        tela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(t => t.VDescriptionText == descricao).VText = texto;

    /// <summary>
    /// Collects every TextBlock text in the subtree, nulls included; callers match whole strings,
    /// so a value split over two blocks would not be found.
    /// </summary>
    private static List<string?> Textos(Control tela) => tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();

    private static void Clicar(Sistema sistema, Control tela, string nome) =>
        sistema.Tocar(tela.GetVisualDescendants().OfType<Button>().Single(b => b.Name == nome));

    /// <summary>
    /// Processar runs the pending UI work after the switch, so the selected tab's view exists
    /// before the caller searches it.
    /// </summary>
    private static void Aba(Sistema sistema, Control opcao, int indice)
    {
        opcao.GetVisualDescendants().OfType<SolribexTabControl>().Single().SelectedIndex = indice;
        sistema.Processar();
    }

    [AvaloniaFact]
    public void ANavegacaoMarcaUmaCovaACadaDistanciaSalvaEnquantoTrabalha()
    {
        using var sistema = new Sistema(Leituras);
        // With a 3 m spacing and a 10 m width, work runs from X=2 to X=12, since the GPS-lost
        // stretch adds nothing. Those 10 m give 3 holes, and 10 m × 10 m = 100 m² = 0.01 ha.
        Configurar(sistema, "3", "10");
        var modulo = AbrirModulo(sistema);

        var operacao = Operar(sistema);

        // The count is checked both on the device state of the session and on the operation's own
        // data, and the two must agree.
        Assert.Equal(3, sistema.Obter<SessaoDoDispositivo>().Dispositivo.Estado.CovasMarcadas);
        Assert.Equal(3, operacao.DadosOperacao.CovasMarcadas);
        Assert.Equal(1f, operacao.DadosOperacao.TempoParado);
        Assert.Equal(1f, operacao.DadosOperacao.TempoTranslado);
        Assert.Equal(6f, operacao.DadosOperacao.TempoTrabalhado);
        Assert.Equal(0.01, operacao.DadosOperacao.AreaTrabalhada, 6);
        // Rendimento divides the area by the whole 8 s, not only the 6 worked: 0.01 ha / (8/3600
        // h) = 4.5 ha/h.
        Assert.Equal(4.5, operacao.Rendimento, 6);
        var navegacao = modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoMarcadorDeCovas>().Single();
        var textos = Textos(navegacao);
        // 00:00:06 is the worked time and 00:00:08 the total of stopped, travel and worked.
        Assert.Contains("00:00:06", textos);
        Assert.Contains("00:00:08", textos);
        Assert.Contains("3", textos);
    }

    [AvaloniaFact]
    public void AConfiguracaoEAEletronicaSalvasVoltamAoAbrirDeNovo()
    {
        using var sistema = new Sistema();
        // 2.5.ToString() follows the current culture, so the typed text uses the same decimal
        // separator the screen parses.
        Configurar(sistema, 2.5.ToString(), "4");
        // The implement type passed as parameter tells the installation screen which implement's
        // electronics its configuration command opens.
        sistema.Navegador.Navegar<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>(IdentidadeTipoControlador.MarcadorDeCovas);
        sistema.Executar(sistema.Obter<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>().ComandoConfiguracao);
        var eletronica = Assert.IsType<ApresentacaoConfiguracaoEletronicaMarcadorDeCovas>(sistema.TelaAtual);
        eletronica.ModeloApresentacao.Configuracao.TempoAcionamento = 0.4f;
        eletronica.ModeloApresentacao.Configuracao.DistanciaGpsMarcadorX = 1.5f;
        eletronica.ModeloApresentacao.Configuracao.Potencia = 80;
        eletronica.ModeloApresentacao.Configuracao.Dither = 200;

        sistema.Executar(eletronica.ModeloApresentacao.ComandoSalvar);
        Assert.Contains("As configurações da aplicação foram salvas.", Textos(eletronica));
        sistema.Executar(eletronica.ModeloApresentacao.ComandoVoltar);
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoSilvicultura>(sistema.TelaAtual);
        // A second Sistema on the same folder starts from what was written there, so these values
        // show that both the form and the electronics were persisted.
        using var reaberto = new Sistema(pasta: sistema.Pasta);
        var configuracao = reaberto.Obter<ModeloApresentacaoConfiguracaoMarcadorDeCovas>();
        Assert.Equal(2.5, configuracao.VTheoreticalDistance.Value);
        Assert.Equal(4, configuracao.VWidthWork.Value);
        var salva = reaberto.Obter<ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas>().Configuracao;
        // The casts give the literals the property types, so the tuples compare equal value by
        // value.
        Assert.Equal((0.4f, 1.5f, (byte)80, (ushort)200), (salva.TempoAcionamento, salva.DistanciaGpsMarcadorX, salva.Potencia, salva.Dither));
    }

    [AvaloniaFact]
    public void ORelatorioMostraOsPercentuaisEOAlarmeDePerdaDeGps()
    {
        using var sistema = new Sistema(Leituras);
        Configurar(sistema, "3", "10");
        var modulo = AbrirModulo(sistema);
        Operar(sistema);

        // BotaoConfigurar swaps the navigation for the options view inside the module; tab 2 is
        // the report.
        Clicar(sistema, modulo, "BotaoConfigurar");
        var opcao = modulo.GetVisualDescendants().OfType<OpcaoMarcadorDeCovas>().Single();
        Aba(sistema, opcao, 2);

        var relatorio = opcao.GetVisualDescendants().OfType<ApresentacaoRelatorioMarcadorDeCovas>().Single();
        var textos = Textos(relatorio);
        Assert.Contains(sistema.Obter<SessaoDoDispositivo>().Trabalho.Nome, textos);
        // Shares of the 8 s total: 6 worked is 75%, and 1 stopped and 1 in travel are 12.5% each,
        // hence exactly two matches.
        Assert.Contains("75%", textos);
        Assert.Equal(2, textos.Count(t => t == "12.5%"));
        // Commas are replaced so the area matches whichever decimal separator the culture formats
        // with.
        Assert.Contains("0.01 ha", textos.Select(t => t?.Replace(',', '.')));
        // Only the GPS loss raises an alarm in this run. The harness clock has not moved since, so
        // its local time must match the alarm's date and time strings exactly.
        var alarme = Assert.Single(relatorio.ModeloApresentacao.ListaAlarmesModeloApresentacao);
        var quando = sistema.Relogio.GetLocalNow().DateTime;
        Assert.Equal(("Perda de sinal GPS", quando.ToString("dd/MM/yyyy"), quando.ToString("HH:mm:ss")),
            (alarme.TipoAlarme, alarme.DataOcurrenciaAlarmeCompleta, alarme.DataOcurrenciaAlarmeHora));
        Assert.Contains("Perda de sinal GPS", textos);
    }

    [AvaloniaFact]
    public void AOperacaoMostraOsIndicadoresNasDuasCopias()
    {
        using var sistema = new Sistema(Leituras);
        Configurar(sistema, "3", "10");
        var modulo = AbrirModulo(sistema);
        Operar(sistema);
        Clicar(sistema, modulo, "BotaoConfigurar");
        var opcao = modulo.GetVisualDescendants().OfType<OpcaoMarcadorDeCovas>().Single();

        Aba(sistema, opcao, 1);

        // Card order is the date, rendimento 4.5 ha/h, area 0.01 ha, 3 holes, 6 s worked, then 1 s
        // stopped and 1 s in travel; both copies must list them in exactly this order.
        string?[] esperados = { sistema.Relogio.GetLocalNow().ToString("dd/MM/yyyy"), "4.5", "0.01", "3", "00:00:06", "00:00:01", "00:00:01" };
        var operacao = opcao.GetVisualDescendants().OfType<OperacaoMarcadorDeCovas>().Single();
        Assert.Equal(esperados, operacao.GetVisualDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard));
        // OutraOpcao is a distinct type of the same name in the Configuracao namespace. Showing it
        // alone checks that this second copy reads the same run.
        sistema.Janela.Content = sistema.Obter<OutraOpcaoMarcadorDeCovas>();
        sistema.Processar();
        Aba(sistema, (Control)sistema.Janela.Content, 1);
        // Cards are found only if the container hands back the same instance the tab is showing.
        var resumo = sistema.Obter<OutraOperacaoMarcadorDeCovas>();
        Assert.Equal(esperados, resumo.GetVisualDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard));
    }

    [AvaloniaFact]
    public void OsBotoesTrocamEntreNavegacaoOpcoesEEscolhaDoImplemento()
    {
        using var sistema = new Sistema(Leituras);
        var modulo = AbrirModulo(sistema);

        Clicar(sistema, modulo, "BotaoConfigurar");
        var opcao = modulo.GetVisualDescendants().OfType<OpcaoMarcadorDeCovas>().Single();
        // The only button of exactly type Button (subclasses excluded) returns to navigation,
        // after which exactly one navigation view must be present.
        sistema.Tocar(opcao.GetVisualDescendants().OfType<Button>().Single(b => b.GetType() == typeof(Button)));
        Assert.Single(modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoMarcadorDeCovas>());
        // BotaoVoltar leaves the module and returns to the controller options screen.
        Clicar(sistema, modulo, "BotaoVoltar");

        Assert.IsType<ApresentacaoOpcoesControlador>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void OsDadosDoTrabalhoAbremRelatorioOperacaoEMapaDoMarcador()
    {
        using var sistema = new Sistema(Leituras);
        // No Configurar here, so the module runs on whatever settings it starts with.
        AbrirModulo(sistema);
        Operar(sistema);
        // The parameter pairs the implement type with the session's job, so the data screen opens
        // this run.
        sistema.Navegador.Navegar<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(
            Tuple.Create(IdentidadeTipoControlador.MarcadorDeCovas, sistema.Obter<SessaoDoDispositivo>().Trabalho));
        var dados = sistema.Obter<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>();

        sistema.Executar(dados.ComandoAlarmes);
        Assert.Single(Assert.IsType<ApresentacaoRelatorioMarcadorDeCovas>(sistema.TelaAtual).ModeloApresentacao.ListaAlarmesModeloApresentacao);
        // Voltar returns to the data screen, so each command below starts from it.
        sistema.Voltar();
        sistema.Executar(dados.ComandoIndicadores);
        Assert.Contains("00:00:06", Assert.IsType<OperacaoMarcadorDeCovas>(sistema.TelaAtual)
            .GetVisualDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard));
        sistema.Voltar();
        sistema.Executar(dados.ComandoMapas);
        var mapa = Assert.IsType<ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas>(sistema.TelaAtual);
        // Six map entries are expected, as many as the seconds worked.
        Assert.Equal(6, mapa.ModeloApresentacao.DispositivosTrabalhandoPorAplicacao!.Count);
    }
}
