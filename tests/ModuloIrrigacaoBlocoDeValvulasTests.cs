/*
 * Headless Avalonia tests of the valve-block irrigation module, driven by a Sistema that replays
 * the Leituras table as its clock is advanced in seconds with Avancar. AbrirModulo picks
 * controller option 4 and returns the module's navigation view. Trabalhar then runs 2 s with the
 * implement off and 4 s with it on. The tests compare the application model, the on-screen
 * information frames and the valve commands the device recorded. Other tests open the electronics
 * and valve-test screens, save settings to a temp folder and read them back, and check the two
 * report screens.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class ModuloIrrigacaoBlocoDeValvulasTests
{
    /// <summary>
    /// Stopped 1 s, moving 1 s with the implement off (a plant and 0.3 l pass), then 4 s working at 2 m/s:
    /// 5 plants and 2.5 l; GPS lost at the end
    /// </summary>
    private static readonly string[] Leituras =
    {
        "0;0;0;0;1;0;0", "1;7.2;0;0;1;0;0", "2;7.2;2;0;1;1;0.3",
        "3;7.2;4;0;1;2;0.8", "4;7.2;6;0;1;3;1.3", "5;7.2;8;0;1;5;2.3", "6;0;10;0;0;6;2.8",
    };

    private static ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas AbrirModulo(Sistema sistema)
    {
        // Option 4 of the controller choice is the valve-block irrigation module. The navigation
        // view is found inside the module view that opens.
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao4);
        var modulo = Assert.IsType<ApresentacaoSilviculturaIrrigacaoBlocoDeValvulas>(sistema.TelaAtual);
        // Single() fails the test if the module shows no navigation view or more than one.
        return modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas>().Single();
    }

    /// <summary>Works through the readings on the module's navigation: 2 s with the implement off, then on</summary>
    private static ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas Trabalhar(Sistema sistema,
        ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas navegacao)
    {
        // The returned model is the same application model the tests read counters and valve state
        // from.
        var operacao = navegacao.ModeloApresentacao.MDadosApresentacao;
        sistema.Avancar(2);
        // The implement is turned on at t=2, so the first reading counted as working is at t=2,
        // with pulses 1 and 0.3 l.
        sistema.Executar(operacao.ComandoLigar);
        sistema.Avancar(4);
        return operacao;
    }

    /// <summary>
    /// Raises a tap directly on the control, then runs the UI dispatcher's pending jobs so the
    /// tap's effects are in place before the next assertion.
    /// </summary>
    private static void Tocar(Control controle)
    {
        // The pointer argument is passed as null, because these tests need the routed Tapped
        // event, not a real pointer.
        controle.RaiseEvent(new TappedEventArgs(InputElement.TappedEvent, null!));
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// The simulation button is the only Button whose text contains "Ligar Simulação", and Single()
    /// fails if that changes.
    /// </summary>
    private static Button BotaoLigarSimulacao(Control tela) => tela.GetLogicalDescendants().OfType<Button>()
        .Single(b => b.GetLogicalDescendants().OfType<TextBlock>().Any(t => t.Text == "Ligar Simulação"));

    /// <summary>
    /// Returns the value shown in the information frame with this title, to compare against
    /// formatted strings.
    /// </summary>
    private static object? Quadro(Control tela, string titulo) =>
        tela.GetLogicalDescendants().OfType<InformationFrame>().Single(q => q.TextoTitulo == titulo).Dado;

    /// <summary>
    /// Sets the text of the labelled text box with this description, the same way typing would.
    /// </summary>
    private static void Digitar(Control tela, string descricao, string texto) =>
        tela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(t => t.VDescriptionText == descricao).VText = texto;

    private static ApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas AbrirEletronica(Sistema sistema)
    {
        // Opening the installation menu for this controller type enables its electronics command
        // without first choosing the module.
        sistema.Navegador.Navegar<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>(IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas);
        sistema.Executar(sistema.Obter<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>().ComandoConfiguracao);
        return Assert.IsType<ApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void AsPlantasAlcancadasAcionamAValvulaEOsLitrosSeguemOFluxometro()
    {
        // Trace: from t=2 to t=6 the pulses go from 1 to 6 and the litres from 0.3 to 2.8, which
        // gives 5 plants and 2.5 l.
        using var sistema = new Sistema(Leituras);
        var navegacao = AbrirModulo(sistema);

        var operacao = Trabalhar(sistema, navegacao);

        Assert.Equal(5, operacao.DadosOperacao.PlantasIrrigadas);
        Assert.Equal(2.5, operacao.DadosOperacao.LitrosGastos, 6);
        // The device records each valve command it receives, so this counts what the module
        // actually sent.
        var acionamentos = sistema.Obter<SessaoDoDispositivo>().Dispositivo.Estado.Acionamentos;
        Assert.Equal(5, acionamentos.Count);
        // With default settings, every plant fires valve 1 for 500 ms.
        Assert.All(acionamentos, a => Assert.Equal((1, TimeSpan.FromMilliseconds(500)), (a.Valvula, a.Duracao)));
        Assert.Equal(1, operacao.ValvulaLigadaReal);
        Assert.Equal(new[] { 1 }, operacao.ValvulasLigadas);
        // The frames show values with two decimals in the current culture, so the expected strings
        // are formatted the same way.
        Assert.Equal(2.5.ToString("F2"), Quadro(navegacao, "Litros Gastos"));
        Assert.Equal(5.ToString("F2"), Quadro(navegacao, "Plantas Irrigadas"));
        // 00:00:04 is the 4 s worked between turning on at t=2 and t=6.
        Assert.Contains("00:00:04", navegacao.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text));

        // One second later, at t=7, no valve is on anymore, in the model or in its list of valves.
        sistema.Avancar(1);
        Assert.Equal(0, operacao.ValvulaLigadaReal);
        Assert.Empty(operacao.ValvulasLigadas);
    }

    [AvaloniaFact]
    public void ASimulacaoLigadaSimulaAsValvulasSemAcionarODispositivo()
    {
        using var sistema = new Sistema(Leituras);
        var navegacao = AbrirModulo(sistema);
        var operacao = navegacao.ModeloApresentacao.MDadosApresentacao;

        // Simulation is turned on with a tap before any reading, and the implement is never turned
        // on.
        Tocar(BotaoLigarSimulacao(navegacao));
        sistema.Avancar(6);

        Assert.True(operacao.SimulacaoLigada);
        // 6 is the sensor's whole pulse count at t=6, so simulation counts plants even while the
        // implement is off.
        Assert.Equal(6, operacao.DadosOperacao.PlantasIrrigadas);
        Assert.Equal(1, navegacao.ModeloApresentacao.ValvulaLigadaSimulada);
        Assert.Equal(0, navegacao.ModeloApresentacao.ValvulaLigadaReal);
        // No real valve command reaches the device. Only the simulated valve shows 1 while the
        // real one stays at 0.
        Assert.Empty(sistema.Obter<SessaoDoDispositivo>().Dispositivo.Estado.Acionamentos);

        // A second tap turns simulation off and clears the simulated valve.
        Tocar(BotaoLigarSimulacao(navegacao));
        Assert.False(operacao.SimulacaoLigada);
        Assert.Equal(0, navegacao.ModeloApresentacao.ValvulaLigadaSimulada);
    }

    [AvaloniaFact]
    public void ANavegacaoAbreAsOpcoesMostraAAreaTrabalhadaEVolta()
    {
        using var sistema = new Sistema(Leituras);
        var navegacao = AbrirModulo(sistema);
        var modulo = sistema.TelaAtual!;
        // The top-left expander holds a StackPanel whose first button opens the options and whose
        // second leaves the module.
        var expansor = navegacao.FindNameScope()!.Find<ButtonContentExpander>("ExpanderSupEsquerdo")!;
        var botoes = ((StackPanel)expansor.Items[0]!).Children.OfType<Button>().ToList();

        Tocar(botoes[0]);
        var opcoes = modulo.GetVisualDescendants().OfType<ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas>().Single();
        Assert.Single(opcoes.GetVisualDescendants().OfType<ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas>());
        // Matching the exact Button type skips derived button classes and finds the one plain
        // button that closes the options.
        Tocar(opcoes.GetLogicalDescendants().OfType<Button>().Single(b => b.GetType() == typeof(Button)));
        // Closing the options must bring back the same navigation view instance, not a new one.
        Assert.Same(navegacao, modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas>().Single());

        // Tapping Frame1 opens the work-map data screen, and Voltar returns from it.
        Tocar(navegacao.FindNameScope()!.Find<InformationFrame>("Frame1")!);
        Assert.IsType<ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas>(sistema.TelaAtual);
        sistema.Voltar();

        Tocar(botoes[1]);
        // The second expander button goes back to the controller choice.
        Assert.IsType<ApresentacaoOpcoesControlador>(sistema.TelaAtual);
    }

    [AvaloniaFact]
    public void OTesteDasValvulasAcionaAEscolhidaPeloTempoDado()
    {
        using var sistema = new Sistema();
        var eletronica = AbrirEletronica(sistema).ModeloApresentacao;
        // Setting three valves makes the test screen offer valves 1 to 3.
        eletronica.ModeloApresentacao.ValvesNumber = 3;

        sistema.Executar(eletronica.TestValveCommand);
        var teste = Assert.IsType<ApresentacaoConfiguracaoTestValvulas>(sistema.TelaAtual).ModeloApresentacao;
        Assert.Equal(new[] { 1, 2, 3 }, teste.Valvulas);
        teste.TempoAcionamento = 300;
        // Index 1 selects the second entry of Valvulas, so the device must record valve 2 for the
        // 300 ms set.
        teste.IndiceValvulaSelecionada = 1;
        sistema.Executar(teste.ComandoTestarValvula);

        var acionamento = Assert.Single(sistema.Obter<SessaoDoDispositivo>().Dispositivo.Estado.Acionamentos);
        Assert.Equal((2, TimeSpan.FromMilliseconds(300)), (acionamento.Valvula, acionamento.Duracao));
    }

    [AvaloniaFact]
    public void SemValvulaEscolhidaOTesteNaoPodeSerFeito()
    {
        using var sistema = new Sistema();
        sistema.Executar(AbrirEletronica(sistema).ModeloApresentacao.TestValveCommand);
        var teste = Assert.IsType<ApresentacaoConfiguracaoTestValvulas>(sistema.TelaAtual).ModeloApresentacao;

        // A time is given but no valve is selected, which alone must keep the test disabled.
        teste.TempoAcionamento = 300;

        Assert.False(teste.PodeTestarValvula);
        Assert.False(teste.ComandoTestarValvula.CanExecute(null));
    }

    [AvaloniaFact]
    public void AConfiguracaoEAEletronicaSalvasSaoLidasDeNovo()
    {
        // A fresh temp folder isolates the saved files. The finally block removes it even if an
        // assertion fails.
        var pasta = Directory.CreateTempSubdirectory("silvicultura").FullName;
        try
        {
            // The first Sistema is disposed before the second reads the folder, so the values come
            // back only from what was saved.
            using (var sistema = new Sistema(pasta: pasta))
            {
                var configuracao = sistema.Obter<ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas>();
                sistema.Janela.Content = configuracao;
                sistema.Processar();
                // The labels must match the descriptions on screen exactly, because Digitar looks
                // the text boxes up by them.
                Digitar(configuracao, "Raio de Irrigação (m)", "2");
                Digitar(configuracao, "GPS até Sensor - Distancia Eixo X (m)", "3");
                sistema.Executar(configuracao.ModeloApresentacao.Salvar);

                var eletronica = AbrirEletronica(sistema);
                eletronica.ModeloApresentacao.ModeloApresentacao.WindowOpeningTime = 250;
                eletronica.ModeloApresentacao.ModeloApresentacao.ValvesNumber = 2;
                sistema.Executar(eletronica.ModeloApresentacao.SaveCommand);
                // The electronics screen shows "Sucesso!" after a successful save.
                Assert.Contains("Sucesso!", eletronica.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text));
            }

            // A new Sistema on the same folder must load the radius, the X offset, the opening
            // time and the valve count saved above.
            using var depois = new Sistema(pasta: pasta);
            var operacao = depois.Obter<ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas>();
            Assert.Equal(2, operacao.Parametros.RaioTeorico);
            Assert.Equal(3, operacao.Parametros.OffSetX.Value);
            Assert.Equal(250, operacao.ConfiguracaoEletronica.WindowOpeningTime);
            Assert.Equal(2, operacao.ConfiguracaoEletronica.ValvesNumber);
        }
        finally
        {
            Directory.Delete(pasta, true);
        }
    }

    [AvaloniaFact]
    public void OsValoresSalvosGovernamOCalculo()
    {
        using var sistema = new Sistema(Leituras);
        var salvas = sistema.Obter<ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas>();
        // These values are set directly on the stored model before the module opens, so the module
        // must use them in its calculation.
        salvas.Parametros.RaioTeorico = 2;
        salvas.Parametros.OffSetY = new(1);
        salvas.ConfiguracaoEletronica.ValvesNumber = 2;
        salvas.ConfiguracaoEletronica.WindowOpeningTime = 250;

        var navegacao = AbrirModulo(sistema);
        var operacao = Trabalhar(sistema, navegacao);

        Assert.Equal(0.0024, operacao.DadosOperacao.AreaTrabalhada, 6);
        // With 2 valves, each of the 5 plants fires valves 1 and 2, which gives 10 firings, each
        // lasting the 250 ms set.
        Assert.Equal(10, operacao.QuantidadeAcionamentos);
        Assert.All(sistema.Obter<SessaoDoDispositivo>().Dispositivo.Estado.Acionamentos,
            a => Assert.Equal(TimeSpan.FromMilliseconds(250), a.Duracao));
        Assert.Equal(new[] { 1, 2 }, operacao.ValvulasLigadas);
        // Every reading has y=0, so the last plant's y of 1 on the map comes from the 1 m Y
        // offset.
        Assert.Equal(1, operacao.PlantasNoMapa.Last().Y);
        // The radius frame shows the saved value, 2, with two decimals.
        Assert.Equal(2.0.ToString("F2"), Quadro(navegacao, "Raio Teórico"));
    }

    [AvaloniaFact]
    public void OsRelatoriosMostramOTrabalho()
    {
        using var sistema = new Sistema(Leituras);
        Trabalhar(sistema, AbrirModulo(sistema));
        var sessao = sistema.Obter<SessaoDoDispositivo>();

        // The data menu takes both the controller type and the work being recorded, so its reports
        // refer to that work.
        sistema.Navegador.Navegar<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(
            Tuple.Create<IdentidadeTipoControlador?, Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados.IdentidadeTrabalho>(
                IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas, sessao.Trabalho));
        sistema.Executar(sistema.Obter<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>().ComandoAlarmes);
        var aba = Assert.IsType<ApresentacaoRelatorioIrrigacaoBlocoDeValvulas>(sistema.TelaAtual).ModeloApresentacao;
        Assert.Equal(sessao.Trabalho.Nome, aba.Relatorio!.Trabalho.Nome);
        // Trace: 1 s stopped, 1 s moving with the implement off and 4 s working gives 4, 1 and 1
        // s.
        Assert.Equal((4f, 1f, 1f), (aba.Relatorio.Dados.TempoTrabalhado, aba.Relatorio.Dados.TempoTranslado, aba.Relatorio.Dados.TempoParado));
        // The percentage worked is 4 s of the 6 s total, which is 66.67 %.
        Assert.Equal(4 * 100f / 6, aba.PercentualTrabalhado!.Value.Value, 3);
        // The last reading has GPS 0, which must raise exactly one GPS-signal-loss alarm.
        Assert.Equal("Perda de sinal GPS", Assert.Single(aba.Alarmes).Tipo);

        // The general information report must show the same work: 5 plants, 5 irrigation firings
        // and 2.5 l.
        sistema.Navegador.Navegar<ModeloApresentacaoInformacoes>();
        sistema.Executar(sistema.Obter<ModeloApresentacaoInformacoes>().RelatorioCommand);
        var tela = Assert.IsType<ApresentacaoRelatorio>(sistema.TelaAtual);
        var relatorio = tela.ModeloApresentacao.Relatorio!;
        Assert.Equal((5f, 5f, 2.5f), (relatorio.QuantidadePontos, relatorio.QuantidadeAcionamentosIrrigacao, relatorio.LitrosGastosIrrigacao));
        Assert.Equal(0.006f, relatorio.DistanciaTrabalhada!.Value, 6);
        // The same 4 of 6 s ratio appears as text with two decimals.
        Assert.Equal("66.67%", tela.ModeloApresentacao.PorcentagemTrabalhado);
        var visiveis = tela.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToList();
        Assert.Contains("Quantidade de Litros Gastos da Irrigação (l)", visiveis);
        Assert.Contains(2.5.ToString("F2"), visiveis);
    }

    [AvaloniaFact]
    public void ORelatorioSemTrabalhoEscondeOsValoresNulos()
    {
        // A default Sistema has no recorded work, so the report has no irrigation values to show.
        using var sistema = new Sistema();

        sistema.Executar(sistema.Obter<ModeloApresentacaoInformacoes>().RelatorioCommand);

        var visiveis = Assert.IsType<ApresentacaoRelatorio>(sistema.TelaAtual).GetVisualDescendants().OfType<TextBlock>()
            .Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToList();
        // The null litres line is hidden, while the worked-hours label stays visible.
        Assert.DoesNotContain("Quantidade de Litros Gastos da Irrigação (l)", visiveis);
        Assert.Contains("Horas Trabalhadas", visiveis);
    }
}
