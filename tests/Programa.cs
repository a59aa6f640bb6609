using Avalonia;
using Avalonia.Headless;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;
using Solribex.Silvicultura.Tests;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Programa))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solribex.Silvicultura.Tests;

/// <summary>
/// The program as the start joins it, headless: the same App, the same container, a window of its own
/// </summary>
public static class Programa
{
    /// <summary>
    /// Found through the assembly attribute above. UseHeadless runs the same App with no real
    /// screen, and tests run one at a time.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
