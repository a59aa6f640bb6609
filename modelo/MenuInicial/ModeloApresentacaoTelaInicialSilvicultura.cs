/*
 * Backs the home screen: ObterStrings copies the operator and machine names from the session into
 * observable text properties and decides whether operation is enabled. Four commands go through
 * the navigator. The navigate and install commands also require OperacaoHabilitada, so they stay
 * disabled until ObterStrings runs, and it re-raises their CanExecute after setting it. The
 * session is held by reference, so TipoControlador is read each time a command runs rather than at
 * construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Tela inicial: operador, máquina e os quatro caminhos do menu
/// </summary>
public partial class ModeloApresentacaoTelaInicialSilvicultura : ObservableObject
{
    private readonly SessaoDoDispositivo sessao;

    [ObservableProperty] private string titulo = string.Empty;
    [ObservableProperty] private string nomeOperador = string.Empty;
    [ObservableProperty] private string nomeSilvicultura = string.Empty;
    [ObservableProperty] private bool operacaoHabilitada;

    public ModeloApresentacaoTelaInicialSilvicultura(INavegador navegador, SessaoDoDispositivo sessao)
    {
        this.sessao = sessao;
        ComandoGerenciar = new RelayCommand(() => navegador.Navegar<ModeloApresentacaoInformacoes>(),
            () => navegador.PodeNavegar<ModeloApresentacaoInformacoes>());
        // Opens the module for the implement chosen in the session; CanExecute also asks the
        // navigator whether that implement's module can open, re-evaluated whenever it is queried.
        ComandoNavegar = new RelayCommand(() => navegador.AbrirModulo(sessao, sessao.TipoControlador),
            () => OperacaoHabilitada && navegador.PodeAbrir(Implementos.Do(sessao.TipoControlador).Modulo));
        ComandoInstalar = new RelayCommand(() => navegador.Navegar<ModeloApresentacaoOpcoesControlador>(),
            () => OperacaoHabilitada && navegador.PodeNavegar<ModeloApresentacaoOpcoesControlador>());
        ComandoConfigurar = new RelayCommand(
            () => navegador.Navegar<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>(sessao.TipoControlador),
            () => navegador.PodeNavegar<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>());
    }

    public IRelayCommand ComandoGerenciar { get; }

    public IRelayCommand ComandoNavegar { get; }

    public IRelayCommand ComandoInstalar { get; }

    public IRelayCommand ComandoConfigurar { get; }

    /// <summary>
    /// Lê os textos da tela a partir da sessão: título, operador e máquina
    /// </summary>
    public void ObterStrings()
    {
        Titulo = "Silvicultura";
        NomeOperador = sessao.Operador;
        NomeSilvicultura = sessao.Maquina;
        // A blank or whitespace-only operator name, such as "  ", leaves OperacaoHabilitada false,
        // so the navigate and install commands stay disabled.
        OperacaoHabilitada = !string.IsNullOrWhiteSpace(sessao.Operador);
        ComandoNavegar.NotifyCanExecuteChanged();
        ComandoInstalar.NotifyCanExecuteChanged();
    }
}
