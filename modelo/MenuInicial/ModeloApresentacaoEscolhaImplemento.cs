using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Escolha do implemento: cada comando abre a tela de módulo do implemento com a sessão;
/// ao ser mostrada, a tela recebe o dispositivo do aplicativo (e com ele o idioma)
/// </summary>
public abstract class ModeloApresentacaoEscolhaImplemento : ObservableObject, IModeloApresentacao
{
    protected ModeloApresentacaoEscolhaImplemento(INavegador navegador, SessaoDoDispositivo sessao)
    {
        Navegador = navegador;
        Sessao = sessao;
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    protected INavegador Navegador { get; }

    protected SessaoDoDispositivo Sessao { get; }

    public DispositivoAplicativo? DispositivoAplicativo { get; private set; }

    public IRelayCommand ComandoVoltar { get; }

    public void AoNavegar(object? parametro)
    {
        DispositivoAplicativo = Sessao.DispositivoAplicativo;
        OnPropertyChanged(nameof(DispositivoAplicativo));
    }

    protected IRelayCommand Abrir(IdentidadeTipoControlador tipo) => new RelayCommand(
        () => Navegador.AbrirModulo(Sessao, tipo),
        () => Navegador.PodeAbrir(Implementos.Do(tipo).Modulo));
}
