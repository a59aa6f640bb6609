using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.DependencyInversion;

/// <summary>
/// Registro dos modelos de apresentação da silvicultura
/// </summary>
public class ControladorModeloApresentacaoAplicativoSilviculturaRegistration : ImmutableContainerBuilder
{
    public ControladorModeloApresentacaoAplicativoSilviculturaRegistration() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        yield return CreateSingleton<MonitorDispositivos>().WithAbstractions();
        yield return CreateSingleton<ModeloAplicacaoControladorSilviculturaSensorDeMuda>().WithAbstractions();

        yield return CreateSingleton<ModeloApresentacaoTelaInicialSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoInformacoes>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>().WithAbstractions();
        yield return CreateSingleton<MenuInicial.ModeloApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesControladorSilvicultura>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesControlador>().WithAbstractions();

        yield return CreateSingleton<ModeloApresentacaoSilviculturaSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModuloApresentacaoNavegacaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoOpcoesSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoMapaSensorDeMuda>().WithAbstractions();
        yield return CreateSingleton<ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda>().WithAbstractions();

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
    }
}
