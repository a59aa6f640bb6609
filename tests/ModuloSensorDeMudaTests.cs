/*
 * Tests the seedling-sensor module against a readings script whose last column is a running
 * seedling count. It checks times, area, yield, seedling positions, the GPS-loss alarm, saved
 * settings, switching to a new session's device, and the auto-close timer of the view menu. Each
 * reading is semicolon-separated: time in seconds, speed in km/h, X and Y position, a GPS flag,
 * and the count. 7.2 km/h is the 2 m/s that moves X by 2 each second.
 */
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
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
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
        // The navigation model is returned rather than the view, since every assertion goes
        // through the model.
        return modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoSensorDeMuda>().Single().ModeloApresentacao;
    }

    private static void Digitar(Control tela, string descricao, string texto) =>
        tela.GetVisualDescendants().OfType<VTextBoxWithLabel>().Single(t => t.VDescriptionText == descricao).VText = texto;

    [AvaloniaFact]
    public void ANavegacaoSegueAsLeiturasComALarguraSalva()
    {
        using var sistema = new Sistema(Leituras);
        var configuracao = sistema.Obter<ApresentacaoConfiguracaoSensorDeMuda>();
        // The view is put in the window and processed so its text boxes exist before typing, and
        // the 5 m width is saved before the module opens.
        sistema.Janela.Content = configuracao;
        sistema.Processar();
        Digitar(configuracao, "Largura do Trabalho (m)", "5");
        sistema.Executar(configuracao.ModeloApresentacao.ComandoSalvar);
        var navegacao = AbrirModulo(sistema);
        var operacao = navegacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda;

        sistema.Avancar(2);
        // Switching on at t=2 leaves the stopped second and the travel second outside the working
        // time.
        sistema.Executar(operacao.ComandoLigarDesligar);
        sistema.Avancar(4);

        Assert.True(operacao.Controlador.Estado.Ligado);
        Assert.Equal(1f, operacao.DadosOperacao.TempoParado);
        Assert.Equal(1f, operacao.DadosOperacao.TempoTranslado);
        Assert.Equal(4f, operacao.DadosOperacao.TempoTrabalhado);
        Assert.Equal(6f, operacao.TempoTotal);
        // Work runs from X=2 to X=8, since the GPS-lost second adds nothing: 6 m × 5 m = 30 m² =
        // 0.003 ha. Over the 6 s total that is 0.003 / (6/3600 h) = 1.8 ha/h.
        Assert.Equal(0.003, operacao.DadosOperacao.AreaTrabalhada, 6);
        Assert.Equal(1.8, operacao.Rendimento, 6);
        Assert.Equal(5, operacao.DadosOperacao.TotalMudas);
        Assert.Equal(0, operacao.SensorDistancia.DistanciaReal, 6);
        // The count column steps 1, 2, 4, 5 as X reaches 4, 6, 8, 10, so the two seedlings of the
        // 6-to-8 step are expected at 7 and 8.
        Assert.Equal(new[] { 4d, 6, 7, 8, 10 }, operacao.Mudas.Select(m => m.Posicao.X));
        var textos = sistema.TelaAtual!.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.Contains("00:00:04", textos);
        Assert.Contains("00:00:06", textos);
    }

    [AvaloniaFact]
    public void APerdaDeGpsAvisaNaTelaEFicaNosAlarmesDoRelatorio()
    {
        using var sistema = new Sistema(Leituras);
        AbrirModulo(sistema);

        // The implement is never switched on, so all six seconds are either stopped or in travel.
        sistema.Avancar(6);

        Assert.Single(sistema.Janela.GetVisualDescendants().OfType<Avalonia.Controls.Notifications.NotificationCard>());
        sistema.Navegador.Navegar<ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda>();
        sistema.Processar();
        var relatorio = Assert.IsType<ApresentacaoRelatorioSensorDeMuda>(sistema.TelaAtual).ModeloApresentacao;
        Assert.Equal(FabricaIdentidadeAlarmeSilvicultura.PerdaSinalGPS.Descricao, Assert.Single(relatorio.Alarmes).Tipo);
        // 1 s of 6 stopped is 16.667% and 5 of 6 in travel is 83.333%, compared to three places;
        // nothing was worked.
        Assert.Equal(100f / 6, relatorio.PercentualParado!.Value.Value, 3);
        Assert.Equal(500f / 6, relatorio.PercentualEmTranslado!.Value.Value, 3);
        Assert.Equal(0f, relatorio.PercentualTrabalhado!.Value.Value);
        Assert.Equal(5f, relatorio.Relatorio!.Resumo.SegundosEmTranslado);
    }

    [AvaloniaFact]
    public void AsConfiguracoesSalvasVoltamNoProximoInicio()
    {
        var pasta = Directory.CreateTempSubdirectory("silvicultura").FullName;
        using (var sistema = new Sistema(pasta: pasta))
        {
            var configuracao = sistema.Obter<ApresentacaoConfiguracaoSensorDeMuda>();
            sistema.Janela.Content = configuracao;
            sistema.Processar();
            Digitar(configuracao, "Largura do Trabalho (m)", "4");
            Digitar(configuracao, "GPS até Sensor - Distancia Eixo X (m)", "2");
            sistema.Executar(configuracao.ModeloApresentacao.ComandoSalvar);

            sistema.Navegador.Navegar<ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda>();
            sistema.Processar();
            var eletronica = Assert.IsType<ApresentacaoConfiguracaoEletronicaSensorDeMuda>(sistema.TelaAtual).ModeloApresentacao;
            eletronica.Configuracao.DistanciaGpsMarcadorX = 1.5f;
            eletronica.Configuracao.Invertido = true;
            sistema.Executar(eletronica.ComandoSalvar);
            Assert.Contains(sistema.TelaAtual!.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Sucesso!");
            // Closing the success dialog with Fechar returns to the start screen, as the next
            // check expects.
            sistema.Tocar(sistema.TelaAtual.GetVisualDescendants().OfType<Solribex.Apresentacao.Avalonia.Buttons.VButton>().Single(b => b.VText == "Fechar"));
            Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial.ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual);
        }

        using (var sistema = new Sistema(pasta: pasta))
        {
            var parametros = sistema.Obter<ModeloApresentacaoConfiguracaoSensorDeMuda>();
            Assert.Equal(4, parametros.LarguraDoTrabalho.Value);
            Assert.Equal(2, parametros.DistanciaGpsSensorEixoX.Value);
            var eletronica = sistema.Obter<ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda>().Configuracao;
            Assert.Equal(1.5f, eletronica.DistanciaGpsMarcadorX);
            Assert.True(eletronica.Invertido);
        }
        Directory.Delete(pasta, true);
    }


    [AvaloniaFact]
    public void SemArquivoDeLeiturasAMaquinaEstaParadaComGps()
    {
        using var sistema = new Sistema();
        var operacao = AbrirModulo(sistema).ModeloAplicacaoControladorSilviculturaSensorDeMuda;

        // With no readings, all 3 s count as stopped at speed 0 with the GPS present, so no alarm
        // is raised.
        sistema.Avancar(3);

        Assert.Equal(3f, operacao.DadosOperacao.TempoParado);
        Assert.Equal(0, operacao.Controlador.Estado.Velocidade!.Value.Value);
        Assert.Empty(operacao.Alarmes);

        // a new session's device is followed from its first reading
        var arquivo = Path.Combine(sistema.Pasta, "nova.txt");
        File.WriteAllLines(arquivo, new[] { "0;3.6;50;20;1;0" });
        var sessao = sistema.Obter<SessaoDoDispositivo>();
        // operacao was obtained before this call, so the checks below show that the same
        // controller follows the new session's device.
        sistema.Navegador.AbrirModulo(new SessaoDoDispositivo(sessao.Operador, sessao.Maquina,
            new DispositivoMaquina(arquivo, sistema.Relogio), sessao.DispositivoAplicativo, sessao.Trabalho), sessao.TipoControlador);
        sistema.Avancar(1);
        Assert.Equal(3.6, operacao.Controlador.Estado.Velocidade!.Value.Value);
        Assert.Equal(new Posicao(50, 20), operacao.Monitor.VeiculoSelecionado.Posicao);
    }

    [AvaloniaFact]
    public void OMenuDeVistasSeFechaSozinhoSemToque()
    {
        using var sistema = new Sistema();
        var navegacao = AbrirModulo(sistema);

        navegacao.MenuVistaExpandido = true;
        sistema.Avancar(4);
        // Resetting the timer after 4 s restarts the countdown; another 4 s does not close the
        // menu, but one more second does, so the timeout lies between 4 and 5 s after the last
        // reset.
        navegacao.RestarStopWatchOcultarMenu();
        sistema.Avancar(4);
        Assert.True(navegacao.MenuVistaExpandido);
        sistema.Avancar(1);

        Assert.False(navegacao.MenuVistaExpandido);
    }
}
