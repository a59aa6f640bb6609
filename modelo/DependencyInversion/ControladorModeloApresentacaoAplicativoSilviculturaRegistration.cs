using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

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
    }
}
