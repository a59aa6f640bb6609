/*
 * Backs the Informações screen with three commands. One opens the work report and passes it the
 * session's current work, one opens the map of the implement now in use, and one goes back.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Informações: o relatório do trabalho atual e o mapa do implemento em uso
/// </summary>
public class ModeloApresentacaoInformacoes : IModeloApresentacao
{
    public ModeloApresentacaoInformacoes(INavegador navegador, SessaoDoDispositivo sessao)
    {
        // The report type is fixed, so only the GPS command needs refreshing when the screen is
        // shown.
        RelatorioCommand = new RelayCommand(() => navegador.Navegar(Implementos.RelatorioDoTrabalho!, sessao.Trabalho),
            () => navegador.PodeAbrir(Implementos.RelatorioDoTrabalho));
        // The implement is read when the command runs and when its enable test is asked, not at
        // construction, so the command follows later changes of TipoControlador.
        InformacaoGpsCommand = new RelayCommand(() => navegador.Navegar(Implementos.Do(sessao.TipoControlador).Mapa!),
            () => navegador.PodeAbrir(Implementos.Do(sessao.TipoControlador).Mapa));
        VoltarCommand = new RelayCommand(() => navegador.Voltar());
    }

    public IRelayCommand InformacaoGpsCommand { get; }

    public IRelayCommand RelatorioCommand { get; }

    public IRelayCommand VoltarCommand { get; }

    /// <summary>
    /// Refreshes the map button because the implement in use may have changed since the previous
    /// visit.
    /// </summary>
    public void AoNavegar(object? parametro) => InformacaoGpsCommand.NotifyCanExecuteChanged();
}
