// Stand-in for the maker's dependency-injection library: hands on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

public abstract class ContainerBuilder
{
    public abstract void Registrar(IServiceCollection servicos);

    public ServiceProvider Construir(Action<IServiceCollection>? adicionais = null)
    {
        var servicos = new ServiceCollection();
        Registrar(servicos);
        adicionais?.Invoke(servicos);
        return servicos.BuildServiceProvider();
    }
}

public sealed class ContainerRegistration
{
    private readonly Action<IServiceCollection> registro;

    internal ContainerRegistration(Action<IServiceCollection> registro)
    {
        this.registro = registro;
    }

    internal void Registrar(IServiceCollection servicos) => registro(servicos);
}

public sealed class SingletonRegistration<T> where T : class
{
    /// <summary>Registers T once and hands the same instance out for each Solribex interface it implements.</summary>
    public ContainerRegistration WithAbstractions() => new(servicos =>
    {
        servicos.AddSingleton<T>();
        foreach (var abstracao in typeof(T).GetInterfaces().Where(i => i.Namespace?.StartsWith("Solribex") == true))
        {
            servicos.AddSingleton(abstracao, provedor => provedor.GetRequiredService<T>());
        }
    });
}

public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly List<ContainerRegistration> registros = new();
    private readonly List<ContainerBuilder> construtores = new();

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
    {
        registros.AddRange(registrations);
    }

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
    {
        construtores.AddRange(builders);
    }

    protected static SingletonRegistration<T> CreateSingleton<T>() where T : class => new();

    public override void Registrar(IServiceCollection servicos)
    {
        foreach (var construtor in construtores)
        {
            construtor.Registrar(servicos);
        }
        foreach (var registro in registros)
        {
            registro.Registrar(servicos);
        }
    }
}
