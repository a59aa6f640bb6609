/*
 * Covers two modules with little behaviour. With no implement chosen, the start screen's Navegar
 * command opens the Nenhum module, whose navigation model follows a short readings script. The
 * subsoiling card only opens its screen and goes back.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSubsolagem;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using Xunit;

namespace Solribex.Silvicultura.Tests;

public class ModuloNenhumESubsolagemTests
{
    [AvaloniaFact]
    public void SemImplementoNavegarMostraANavegacaoNenhumQueSegueAsLeituras()
    {
        // Stopped from 0 to 2 s, then 7.2 km/h until the reading at 5 s.
        using var sistema = new Sistema(new[] { "0;0;0;0;1;0", "2;7.2;0;0;1;0", "5;7.2;6;0;1;0" });

        sistema.Executar(Assert.IsType<ApresentacaoTelaInicialSilvicultura>(sistema.TelaAtual).ModeloApresentacao.ComandoNavegar);
        var modulo = Assert.IsType<ApresentacaoSilviculturaNenhum>(sistema.TelaAtual);
        var navegacao = modulo.GetVisualDescendants().OfType<ApresentacaoNavegacaoNenhum>().Single().ModeloApresentacao;
        // After 5 s the model shows 2 s stopped, 3 s in travel and 5 s in all, with the speed of
        // the last reading, 7.2 km/h.
        sistema.Avancar(5);

        Assert.Equal(2f, navegacao.NavegacaoUtilizadaModuloNenhum.TempoTotalParadaParcial);
        Assert.Equal(3f, navegacao.NavegacaoUtilizadaModuloNenhum.TempoTotalTransladoParcial);
        Assert.Equal(5f, navegacao.RegistroUtilizadaModuloSilvicultura.TotalTempoGeralParcial);
        Assert.Equal(7.2, navegacao.VehicleSelectedMhManager.VehicleSelectedMh.Velocidade!.Value.Value);
        // Switching on is reflected at once in StartedOperationSensor, with no clock step needed.
        sistema.Executar(navegacao.AplicationSwitchOnOffCommand);
        Assert.True(navegacao.StartedOperationSensor);
    }

    [AvaloniaFact]
    public void OCartaoSubsolagemAbreSuaTelaEVoltarRetorna()
    {
        using var sistema = new Sistema();
        sistema.Navegador.Navegar<ModeloApresentacaoOpcoesControlador>();

        // ComandoConfiguracao3 is what opens the subsoiling screen, as the type check shows.
        sistema.Executar(sistema.Obter<ModeloApresentacaoOpcoesControlador>().ComandoConfiguracao3);
        var modulo = Assert.IsType<ApresentacaoSilviculturaSubsolagem>(sistema.TelaAtual);
        // The cast yields null for non-string content, so only a button whose content is the plain
        // string "Voltar" matches.
        var voltar = modulo.GetVisualDescendants().OfType<Button>().Single(b => (string?)b.Content == "Voltar");
        sistema.Tocar(voltar);

        Assert.IsType<ApresentacaoOpcoesControlador>(sistema.TelaAtual);
    }
}
