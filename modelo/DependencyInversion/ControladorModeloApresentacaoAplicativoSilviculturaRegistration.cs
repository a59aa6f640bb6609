/*
 * Registers the silviculture presentation and application models with the container. The
 * constructor hands the base builder the sequence that GetRegistrations yields. Every entry is
 * created with CreateSingleton, so each type gets one instance for the container's life. Screens
 * therefore keep their fields between visits, and those that read a navigation parameter reset
 * their state in AoNavegar. The application model of each implement is shared in the same way, so
 * its operation data outlives any single screen. Every screen type that Implementos maps,
 * including its report of the work, appears in this list; keep the two in step when adding an
 * implement.
 */
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloNenhum;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSubsolagem;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.DependencyInversion;

/// <summary>
/// Registro dos modelos de apresentação da silvicultura
/// </summary>
public class ControladorModeloApresentacaoAplicativoSilviculturaRegistration : ImmutableContainerBuilder
{
    /// <summary>
    /// GetRegistrations is an iterator, so its entries are produced only when the base builder
    /// enumerates it.
    /// </summary>
    public ControladorModeloApresentacaoAplicativoSilviculturaRegistration() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // Shared services come first. These are the device monitor, which the irrigation
        // application model takes in its constructor, and the sensor-de-muda application model.
        yield return CreateSingleton<MonitorDispositivos>().WithAbstractions();
        yield return CreateSingleton<ModeloAplicacaoControladorSilviculturaSensorDeMuda>().WithAbstractions();

        // Menu screens: home, information, installation choice, work data and implement choice. As
        // singletons, the information and selection screens keep the implement they last received
        // until their next AoNavegar.
        yield return CreateSingleton<ModeloApresentacaoTelaInicialSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoInformacoes>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>().WithAbstractions();
        yield return CreateSingleton<MenuInicial.ModeloApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesControlador>().WithAbstractions();

        // Sensor-de-muda screens: the module, its navigation and options, and one screen per
        // configuration page. Implementos maps the module, eletrônica, relatório, operação and
        // mapa entries of this group.
        yield return CreateSingleton<ModeloApresentacaoSilviculturaSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMapaSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda>().WithAbstractions();

        // Irrigation with a valve block. First comes its application model, which loads its saved
        // parameters and electronic settings from ConfiguracoesSalvas when the container creates
        // it, then its screens. The report screen in this group is also what
        // Implementos.RelatorioDoTrabalho returns.
        yield return CreateSingleton<ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoSilviculturaIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoRelatorioIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMapaIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoTestValvulas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoRelatorioIrrigacaoBlocoDeValvulas>().WithAbstractions();
        // Hole-marker group: application model, module, navigation and configuration screens.
        // Implementos maps five of them.
        yield return CreateSingleton<ModeloAplicacaoControladorSilviculturaMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoSilviculturaMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOpcaoMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoRelatorioMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMapaMarcadorDeCovas>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas>().WithAbstractions();
        // Simulated sensor-de-muda group. It has no electronic configuration screen, which matches
        // the null eletrônica entry that Implementos gives it.
        yield return CreateSingleton<ModeloApresentacaoSilviculturaSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoSensorDeMudaSimulado>().WithAbstractions();
        // Two classes are named ModeloApresentacaoConfiguracaoSensorDeMudaSimulado, one in
        // ModuloSensorDeMudaSimulado and one in its Configuracao namespace. Both are written with
        // their namespace so that each is registered separately.
        yield return CreateSingleton<ModuloSensorDeMudaSimulado.ModeloApresentacaoConfiguracaoSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModuloSensorDeMudaSimulado.Configuracao.ModeloApresentacaoConfiguracaoSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoRelatorioSensorDeMudaSimulado>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMapaSensorDeMudaSimulado>().WithAbstractions();
        // The Nenhum configuration screen is what Implementos.Do(null) opens as the module when no
        // implement is chosen.
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoSilviculturaNenhum>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoNenhum>().WithAbstractions();
        // Subsolagem registers only its module and navigation. Implementos maps just the module
        // for it, so its other screen commands stay disabled.
        yield return CreateSingleton<ModeloApresentacaoSilviculturaSubsolagem>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoSubsolagem>().WithAbstractions();
    }
}
