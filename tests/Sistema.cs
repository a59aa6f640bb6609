using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Time.Testing;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

namespace Solribex.Silvicultura.Tests;

/// <summary>
/// The program joined as the start joins it, in a headless window, with its own data folder
/// </summary>
public sealed class Sistema : IDisposable
{
    /// <summary>
    /// True only when Sistema created the folder itself. Only then does Dispose delete it, so a
    /// folder passed in survives for a later Sistema.
    /// </summary>
    private readonly bool propria;

    /// <param name="leituras">lines of the device readings file, as the device stand-in replays them</param>
    public Sistema(string[]? leituras = null, string operador = "Ana Souza", string maquina = "Trator 7", string? idioma = null,
        string? pasta = null)
    {
        propria = pasta is null;
        Pasta = pasta ?? Directory.CreateTempSubdirectory("silvicultura").FullName;
        var arquivo = Path.Combine(Pasta, "leituras.txt");
        // With no readings the file is not written, but its path is still passed on.
        if (leituras is not null)
        {
            File.WriteAllLines(arquivo, leituras);
        }
        // Relogio is set by its initializer before this body runs, so the container gets the fake
        // clock.
        Container = Inicio.ConstruirContainer(new Configuracoes(arquivo, Pasta, operador, maquina, idioma), Relogio);
        Janela = new Window { Width = 1280, Height = 800 };
        Inicio.MostrarTelaInicial(Container, Janela);
        Janela.Show();
        Processar();
    }

    public string Pasta { get; }

    /// <summary>
    /// Fixed start time, so dates and durations shown on screen are the same on every run.
    /// </summary>
    public FakeTimeProvider Relogio { get; } = new(new DateTimeOffset(2026, 3, 2, 7, 0, 0, TimeSpan.Zero));

    public ServiceProvider Container { get; }

    public Window Janela { get; }

    public INavegador Navegador => Container.GetRequiredService<INavegador>();

    public Control? TelaAtual => Navegador.TelaAtual;

    public T Obter<T>() where T : notnull => Container.GetRequiredService<T>();

    /// <summary>Presses a button: the command must be able to run</summary>
    public void Executar(System.Windows.Input.ICommand comando)
    {
        // A disabled command fails the test instead of being run anyway.
        Xunit.Assert.True(comando.CanExecute(null));
        comando.Execute(null);
        Processar();
    }

    /// <summary>Lets the time pass, in the monitor's steps</summary>
    public void Avancar(double segundos)
    {
        // Time moves in whole monitor intervals, so a duration that is not a multiple of the
        // interval is rounded up to one more step.
        for (var passo = TimeSpan.Zero; passo < TimeSpan.FromSeconds(segundos); passo += MonitorDispositivos.Intervalo)
        {
            Relogio.Advance(MonitorDispositivos.Intervalo);
        }
        // UI work queued while the clock advanced runs once, after all the steps.
        Processar();
    }

    /// <summary>Touches a control at its centre, as a finger would</summary>
    public void Tocar(Control controle)
    {
        // TranslatePoint gives null when the control is not in the window's tree, and then this
        // line throws.
        var ponto = controle.TranslatePoint(new Avalonia.Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), Janela)!.Value;
        Janela.MouseDown(ponto, Avalonia.Input.MouseButton.Left);
        Janela.MouseUp(ponto, Avalonia.Input.MouseButton.Left);
        Processar();
    }

    public void Voltar()
    {
        Navegador.Voltar();
        Processar();
    }

    /// <summary>Lets the screen load and lay out, as it would between two touches</summary>
    public void Processar()
    {
        Dispatcher.UIThread.RunJobs();
        Janela.UpdateLayout();
        // Layout can queue more work, such as controls being loaded, so the jobs are run a second
        // time.
        Dispatcher.UIThread.RunJobs();
    }

    public void Dispose()
    {
        // The window is closed while the services its screens use are still alive.
        Janela.Close();
        Container.Dispose();
        if (propria)
        {
            Directory.Delete(Pasta, true);
        }
    }
}
