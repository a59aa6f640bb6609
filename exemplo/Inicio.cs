/*
 * Does the host shell's start-up. ConstruirContainer turns the settings into a device session and
 * a service provider, and MostrarTelaInicial binds a window to the navigator and opens the home
 * screen. The two must run in that order, because the second resolves the navigator that the first
 * registered. The provider is also stored in the preview UserControl's static Container, a
 * process-wide value that each build overwrites.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;

/// <summary>
/// What the maker's host shell does: builds the container, hands the window to the navigator, shows the home screen
/// </summary>
public static class Inicio
{
    public static ServiceProvider ConstruirContainer(Configuracoes configuracoes, TimeProvider? relogio = null)
    {
        relogio ??= TimeProvider.System;
        // Parsing ignores case and accepts any name or alias, so "english" gives Ingles. A null,
        // empty or unknown value falls back to Portugues. Enum.TryParse also accepts a numeric
        // string, so "1" gives Ingles.
        var idioma = Enum.TryParse<EnumIdioma>(configuracoes.Idioma, true, out var escolhido) ? escolhido : EnumIdioma.Portugues;
        // The session is created once and registered as a singleton. The work is numbered 1 and
        // named after the local date in day/month/year form.
        var sessao = new SessaoDoDispositivo(configuracoes.Operador, configuracoes.Maquina,
            new DispositivoMaquina(configuracoes.ArquivoLeituras, relogio),
            new DispositivoAplicativo(new ParametrosDispositivoAplicativo(idioma)),
            new IdentidadeTrabalho(1, $"Trabalho {relogio.GetLocalNow():dd/MM/yyyy}"));
        var container = new ApresentacaoSilviculturaAplicativoContainerBuilder().Construir(servicos =>
        {
            servicos.AddSingleton(relogio);
            servicos.AddSingleton(sessao);
            servicos.AddSingleton(new ConfiguracoesSalvas(configuracoes.PastaDados));
            servicos.AddSingleton<Navegador>();
            // INavegador forwards to the Navegador singleton, so setting Hospedeiro on Navegador
            // reaches the same instance that INavegador calls.
            servicos.AddSingleton<INavegador>(provedor => provedor.GetRequiredService<Navegador>());
        });
        Solribex.Apresentacao.Avalonia.Preview.UserControl.Container = container;
        return container;
    }

    public static void MostrarTelaInicial(IServiceProvider container, ContentControl janela)
    {
        // The host must be set before the first Navegar below. Each call adds another Escape
        // handler to the window, so calling this twice for one window would go back twice per key
        // press.
        container.GetRequiredService<Navegador>().Hospedeiro = janela;
        // Escape is the host's back key
        janela.KeyDown += (_, tecla) =>
        {
            if (tecla.Key == Key.Escape)
            {
                // Marking the key handled stops the Escape from being routed further once it has
                // become a back step.
                tecla.Handled = true;
                container.GetRequiredService<INavegador>().Voltar();
            }
        };
        container.GetRequiredService<INavegador>().Navegar<ModeloApresentacaoTelaInicialSilvicultura>();
    }
}
