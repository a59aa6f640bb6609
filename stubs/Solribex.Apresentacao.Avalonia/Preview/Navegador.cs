// Stand-in for the maker's screen framework: the navigator that shows one screen at a time and keeps a back stack.
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;

namespace Solribex.Apresentacao.Avalonia.Preview;

public interface INavegador
{
    Control? TelaAtual { get; }

    bool PodeNavegar<TModeloApresentacao>() where TModeloApresentacao : class => PodeNavegar(typeof(TModeloApresentacao));

    void Navegar<TModeloApresentacao>(object? parametro = null) where TModeloApresentacao : class =>
        Navegar(typeof(TModeloApresentacao), parametro);

    /// <summary>Whether a screen whose model is of that type is registered</summary>
    bool PodeNavegar(Type modeloApresentacao);

    /// <summary>Shows the registered screen whose model is of that type and hands the parameter to its model</summary>
    void Navegar(Type modeloApresentacao, object? parametro = null);

    Task Voltar();
}

public class Navegador : INavegador
{
    private readonly IServiceProvider servicos;
    private readonly Stack<Control> anteriores = new();

    public Navegador(IServiceProvider servicos)
    {
        this.servicos = servicos;
    }

    /// <summary>The window (or any content host) the screens are shown in.</summary>
    public ContentControl? Hospedeiro { get; set; }

    public Control? TelaAtual { get; private set; }

    public bool PodeNavegar(Type modeloApresentacao) =>
        servicos.GetRequiredService<IServiceProviderIsService>().IsService(typeof(IApresentacao<>).MakeGenericType(modeloApresentacao));

    public void Navegar(Type modeloApresentacao, object? parametro = null)
    {
        var tela = (Control)servicos.GetRequiredService(typeof(IApresentacao<>).MakeGenericType(modeloApresentacao));
        if (TelaAtual is not null && TelaAtual != tela)
        {
            anteriores.Push(TelaAtual);
        }
        Mostrar(tela);
        (tela.DataContext as IModeloApresentacao)?.AoNavegar(parametro);
    }

    public Task Voltar()
    {
        if (anteriores.Count > 0)
        {
            Mostrar(anteriores.Pop());
        }
        return Task.CompletedTask;
    }

    private void Mostrar(Control tela)
    {
        Desanexar(tela);
        TelaAtual = tela;
        if (Hospedeiro is not null)
        {
            Hospedeiro.Content = tela;
        }
    }

    /// <summary>A screen shown inside another one (tabs) leaves its old place first.</summary>
    private static void Desanexar(Control tela)
    {
        switch (tela.Parent ?? tela.GetVisualParent())
        {
            case ContentControl controle:
                controle.Content = null;
                break;
            case ContentPresenter apresentador:
                apresentador.Content = null;
                break;
            case Panel painel:
                painel.Children.Remove(tela);
                break;
        }
    }
}
