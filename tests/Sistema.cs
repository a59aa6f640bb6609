using Avalonia.Controls;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;

namespace Solribex.Silvicultura.Tests;

/// <summary>
/// The program joined as the start joins it, in a headless window, with its own data folder
/// </summary>
public sealed class Sistema : IDisposable
{
    public Sistema(string? leituras = null, string operador = "Ana Souza", string maquina = "Trator 7", string? idioma = null)
    {
        Pasta = Directory.CreateTempSubdirectory("silvicultura").FullName;
        Container = Inicio.ConstruirContainer(new Configuracoes(leituras, Pasta, operador, maquina, idioma));
        Janela = new Window { Width = 1280, Height = 800 };
        Inicio.MostrarTelaInicial(Container, Janela);
        Janela.Show();
        Processar();
    }

    public string Pasta { get; }

    public ServiceProvider Container { get; }

    public Window Janela { get; }

    public INavegador Navegador => Container.GetRequiredService<INavegador>();

    public Control? TelaAtual => Navegador.TelaAtual;

    public T Obter<T>() where T : notnull => Container.GetRequiredService<T>();

    /// <summary>Lets the screen load and lay out, as it would between two touches</summary>
    public void Processar()
    {
        Dispatcher.UIThread.RunJobs();
        Janela.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
    }

    public void Dispose()
    {
        Janela.Close();
        Container.Dispose();
        Directory.Delete(Pasta, true);
    }
}
