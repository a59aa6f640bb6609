/*
 * Starts the Avalonia app. Initialize applies the Fluent theme in its dark variant and constructs
 * InicializarApresentacao. Once the framework is ready on a classic desktop lifetime, the app
 * builds the container from the environment settings, shows the home screen in a new 1280×800
 * window and makes that window the main window.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using Solribex.Maquina.Controladores.Apresentacao.Avn.Aplicativos.Silvicultura.Aplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;

public class App : Application
{
    public override void Initialize()
    {
        Styles.Add(new FluentTheme());
        RequestedThemeVariant = Avalonia.Styling.ThemeVariant.Dark;
        new InicializarApresentacao();
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Other lifetimes get no window here.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var container = Inicio.ConstruirContainer(Configuracoes.LerDoAmbiente());
            var janela = new Window { Width = 1280, Height = 800, Title = "Silvicultura" };
            Inicio.MostrarTelaInicial(container, janela);
            desktop.MainWindow = janela;
        }
        base.OnFrameworkInitializationCompleted();
    }
}
