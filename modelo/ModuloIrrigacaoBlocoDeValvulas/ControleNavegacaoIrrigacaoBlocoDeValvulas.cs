using System.Collections.ObjectModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;

/// <summary>
/// As ações que a tela de navegação pede ao seu controle
/// </summary>
public enum FuncoesControladoras
{
    VMudarTelaParaAreaTrabalhada_Enum,
    VMudarTelaParaTelaConfigPrincipal_Enum,
    VVoltarTela_Enum,
    VLigarSimulacao_Enum,
    VDesligarSimulacao_Enum,
}

/// <summary>
/// A ação pedida: ainda em andamento ou já consumida
/// </summary>
public enum EstadoMensagem
{
    Pendente,
    Consumida,
}

public record DadosAplicacaoMapa(ObservableCollection<Posicao> MDispositivosTrabalhandoPorAplicacao);

public record DadosControladoresMapa(ObservableCollection<Veiculo> MImplementos);

public record DadosApresentacaoMapa(Veiculo MDispositivoTrabalhandoPorAplicacao, ObservableCollection<Veiculo> MDispositivosTrabalhandoPorAplicacao);

/// <summary>
/// O controle da navegação da irrigação: liga e desliga a simulação, mostra a área trabalhada (o mapa do trabalho)
/// e passa à tela de módulo as trocas de tela (opções, voltar); dá ao mapa os pontos trabalhados, o implemento e o veículo
/// </summary>
public class ControleNavegacaoIrrigacaoBlocoDeValvulas
{
    private readonly ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao;
    private readonly INavegador navegador;

    public ControleNavegacaoIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao,
        INavegador navegador)
    {
        this.modeloAplicacao = modeloAplicacao;
        this.navegador = navegador;
        var monitor = modeloAplicacao.Monitor;
        MDadosAplicacao = new DadosAplicacaoMapa(monitor.DispositivosTrabalhandoPorAplicacao);
        MDadosControladores = new DadosControladoresMapa(monitor.Controladores);
        MDadosApresentacao = new DadosApresentacaoMapa(monitor.VeiculoSelecionado, monitor.Veiculos);
    }

    public EstadoMensagem EstadoMensagem { get; private set; } = EstadoMensagem.Consumida;

    public DadosAplicacaoMapa MDadosAplicacao { get; }

    public DadosControladoresMapa MDadosControladores { get; }

    public DadosApresentacaoMapa MDadosApresentacao { get; }

    /// <summary>Uma troca de tela dentro do módulo (opções, voltar)</summary>
    public event Action<FuncoesControladoras>? TelaPedida;

    public void RealizarAcao(FuncoesControladoras funcao)
    {
        EstadoMensagem = EstadoMensagem.Pendente;
        switch (funcao)
        {
            case FuncoesControladoras.VLigarSimulacao_Enum:
                modeloAplicacao.LigarSimulacao(true);
                break;
            case FuncoesControladoras.VDesligarSimulacao_Enum:
                modeloAplicacao.LigarSimulacao(false);
                break;
            case FuncoesControladoras.VMudarTelaParaAreaTrabalhada_Enum:
                navegador.Navegar<ModeloApresentacaoConfiguracaoMapaIrrigacaoBlocoDeValvulas>();
                break;
            default:
                TelaPedida?.Invoke(funcao);
                break;
        }
        EstadoMensagem = EstadoMensagem.Consumida;
    }
}
