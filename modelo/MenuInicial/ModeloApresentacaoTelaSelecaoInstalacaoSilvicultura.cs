/*
 * Backs the installation screen for the implement received on arrival. One command opens that
 * implement's electronic configuration. Another opens the work-data screen for the same implement
 * together with the session's work.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Configuração Silvicultura do implemento recebido: a configuração eletrônica e os dados do trabalho
/// </summary>
public class ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura : IModeloApresentacao
{
    /// <summary>
    /// Set only by AoNavegar. It is null until then, which gives the Nenhum screens and a disabled
    /// configuration command.
    /// </summary>
    private IdentidadeTipoControlador? tipo;

    public ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura(INavegador navegador, SessaoDoDispositivo sessao)
    {
        ComandoConfiguracao = new RelayCommand(() => navegador.Navegar(Implementos.Do(tipo).Eletronica!),
            () => navegador.PodeAbrir(Implementos.Do(tipo).Eletronica));
        // Has no enable test, so it is always enabled. It passes the tuple that
        // ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura.AoNavegar casts back.
        ComandoDadosTrabalho = new RelayCommand(() => navegador.Navegar<ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura>(
            Tuple.Create(tipo, sessao.Trabalho)));
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public IRelayCommand ComandoConfiguracao { get; }

    public IRelayCommand ComandoDadosTrabalho { get; }

    public IRelayCommand ComandoVoltar { get; }

    public void AoNavegar(object? parametro)
    {
        // A parameter of any other type becomes null, which falls back to Do(null).
        tipo = parametro as IdentidadeTipoControlador;
        ComandoConfiguracao.NotifyCanExecuteChanged();
    }
}
