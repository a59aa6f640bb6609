// Stand-in for the maker's screen framework (Solribex.Apresentacao.Avalonia.Preview): the base class of every view.
using Avalonia.Interactivity;

namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl : global::Avalonia.Controls.UserControl
{
    /// <summary>The container the views take their models from; the start sets it.</summary>
    public static IServiceProvider? Container { get; set; }
}

public interface IApresentacao<out TModelo>
{
    TModelo ModeloApresentacao { get; }
}

public class UserControl<TModelo, TParametro, TResultado> : UserControl, IApresentacao<TModelo> where TModelo : class
{
    private bool carregada;

    public UserControl()
    {
        ModeloApresentacao = (TModelo)(Container?.GetService(typeof(TModelo))
            ?? throw new InvalidOperationException($"{typeof(TModelo).Name} não está registrado no container."));
        DataContext = ModeloApresentacao;
    }

    public TModelo ModeloApresentacao { get; }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        if (carregada)
        {
            return;
        }
        carregada = true;
        VConstrutor();
        VConstVisibilidadeColetorDeDados();
        VConstSetarTema();
        VConstSetFonteNaApresentacao();
        VRegistrarPropriedadesAApresentacaoParaBinds();
    }

    protected virtual void VConstrutor()
    {
    }

    protected virtual void VConstVisibilidadeColetorDeDados()
    {
    }

    protected virtual void VConstSetarTema()
    {
    }

    protected virtual void VConstSetFonteNaApresentacao()
    {
    }

    protected virtual void VRegistrarPropriedadesAApresentacaoParaBinds()
    {
    }
}

public class UserControl<TModelo> : UserControl<TModelo, Void, Void> where TModelo : class
{
}
