/*
 * Builds the dependency container for the silviculture app's presentation layer by combining the
 * model-presentation registration with a list of presentation types. The constructor hands the
 * base class a lazy sequence of two builders. The second builder wraps a lazy sequence with one
 * registration per type, each made with CreateSingleton and then WithAbstractions. The types cover
 * the start screens and menus, the valve-block irrigation, pit-marker, seedling-sensor and
 * simulated seedling-sensor modules, and the none and subsoiling modules.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.DependencyInversion;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.DependencyInversion
{
    /// <summary>
    /// The class adds nothing beyond its constructor, so what gets registered is set entirely by
    /// the two static iterators below.
    /// </summary>
    public class ApresentacaoSilviculturaAplicativoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetBuilders is evaluated as a base-constructor argument, before any instance exists, so
        /// it and GetRegistrations have to be static.
        /// </summary>
        public ApresentacaoSilviculturaAplicativoContainerBuilder() : base(GetBuilders())
        {
        }

        /// <summary>
        /// Being an iterator, this body does not run when called. It runs each time the sequence is
        /// enumerated, and each enumeration creates fresh builder objects.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // This is yielded first, so anything walking the sequence in order meets the
            // model-presentation registration before this assembly's own presentation types.
            yield return new ControladorModeloApresentacaoAplicativoSilviculturaRegistration();
            // Wrapping the registration list in its own builder lets it sit in the same sequence
            // as the model-presentation registration.
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }

        /// <summary>
        /// This is also lazy: each registration is created only when its yield is reached, and
        /// enumerating again builds a new set. Registering another presentation type means adding
        /// one more yield line here.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoSilviculturaIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoRelatorioIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoTestValvulas>().WithAbstractions();
            // Qualified because the irrigation module's Dados namespace has no using directive
            // above. The partial name is resolved by looking outward through the enclosing
            // namespaces.
            yield return CreateSingleton<ModuloIrrigacaoBlocoDeValvulas.Dados.ApresentacaoRelatorio>().WithAbstractions();
 
            yield return CreateSingleton<ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoOpcaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ModuloMarcadorDeCovas.Configuracao.ApresentacaoConfiguracaoOperacaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoSilviculturaMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoNavegacaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOpcaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOperacaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoRelatorioMarcadorDeCovas>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoEletronicaMarcadorDeCovas>().WithAbstractions();

            // The seedling-sensor group follows the same pattern as the irrigation group: main
            // screen, navigation, options, report, and configuration screens.
            yield return CreateSingleton<ApresentacaoSilviculturaSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoNavegacaoSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoOpcoesSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoRelatorioSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOperacaoSensorDeMuda>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoEletronicaSensorDeMuda>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoSilviculturaSensorDeMudaSimulado>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoNavegacaoSensorDeMudaSimulado>().WithAbstractions();
            // This type and the last one in this group share a simple name but live in two
            // different namespaces, and both namespaces are imported. An unqualified name would
            // therefore be ambiguous and fail to compile, so each must stay namespace-qualified.
            yield return CreateSingleton<ModuloSensorDeMudaSimulado.ApresentacaoConfiguracaoSensorDeMudaSimulado>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoOpcoesSensorDeMudaSimulado>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoRelatorioSensorDeMudaSimulado>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDadosMapaTrabalhoSensorDeMudaSimulado>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado>().WithAbstractions();
            // This is the Configuracao-namespace counterpart of the same-named type registered
            // earlier in this group; the qualification is needed for the same reason.
            yield return CreateSingleton<ModuloSensorDeMudaSimulado.Configuracao.ApresentacaoConfiguracaoSensorDeMudaSimulado>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoTelaInicialSilvicultura>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoTelaSelecaoInstalacaoSilvicultura>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>().WithAbstractions();
            // ModuloNenhum and ModuloSubsolagem have no using directives, so these names are found
            // through the enclosing namespaces.
            yield return CreateSingleton<ModuloNenhum.ApresentacaoSilviculturaNenhum>().WithAbstractions();
            yield return CreateSingleton<ModuloNenhum.ApresentacaoNavegacaoNenhum>().WithAbstractions();
            yield return CreateSingleton<ModuloSubsolagem.ApresentacaoSilviculturaSubsolagem>().WithAbstractions();
            yield return CreateSingleton<ModuloSubsolagem.ApresentacaoNavegacaoSubsolagem>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoInformacoes>().WithAbstractions();
            // Spelled with its MenuInicial namespace, while the start-menu options type at the top
            // of the list uses only the imported name.
            yield return CreateSingleton<MenuInicial.ApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoOpcoesControlador>().WithAbstractions();


        }
    }
}
