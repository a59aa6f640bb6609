using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.State;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

/// <summary>
/// Parâmetros da irrigação que a tela de configuração edita e salva
/// </summary>
public partial class ParametrosIrrigacaoBlocoDeValvulas : ObservableObject
{
    /// <summary>Distâncias do GPS até o sensor</summary>
    [ObservableProperty] private Metre offSetX;
    [ObservableProperty] private Metre offSetY;

    /// <summary>Raio de irrigação, em metros; a faixa irrigada tem o seu diâmetro</summary>
    [ObservableProperty] private double raioTeorico = 1.5;
}

/// <summary>
/// Configuração eletrônica do bloco de válvulas (tempos em milissegundos, distâncias em metros)
/// </summary>
public partial class ConfiguracaoEletronicaIrrigacaoBlocoDeValvulas : ObservableObject
{
    [ObservableProperty] private float windowOpeningTime = 500;
    [ObservableProperty] private float windowClosingTime;
    [ObservableProperty] private float leftValveDistanceX;
    [ObservableProperty] private float leftValveDistanceY;
    [ObservableProperty] private float valvesDistance;
    [ObservableProperty] private float actuationRadius;
    [ObservableProperty] private float approximateDistance;
    [ObservableProperty] private float preciseDistance;
    [ObservableProperty] private byte valvesNumber = 1;
}

public partial class DadosOperacaoIrrigacaoBlocoDeValvulas : DadosOperacao
{
    [ObservableProperty] private double litrosGastos;
    [ObservableProperty] private int plantasIrrigadas;
}

/// <summary>
/// A operação da irrigação com bloco de válvulas: cada planta que o sensor alcança enquanto o implemento trabalha
/// aciona as válvulas do bloco pelo tempo de abertura configurado; os litros gastos vêm do fluxômetro.
/// Com a simulação ligada as válvulas não são acionadas no dispositivo: a abertura é simulada
/// </summary>
public partial class ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas
    : ModeloAplicacaoOperacao<DadosOperacaoIrrigacaoBlocoDeValvulas>
{
    private readonly ConfiguracoesSalvas configuracoes;
    private readonly List<AcionamentoValvula> acionamentosSimulados = new();
    private TimeSpan agora;

    [ObservableProperty] private bool simulacaoLigada;
    [ObservableProperty] private int valvulaLigadaReal;
    [ObservableProperty] private int valvulaLigadaSimulada;
    [ObservableProperty] private int quantidadeAcionamentos;
    [ObservableProperty] private bool navigationMode;
    [ObservableProperty] private bool perspectiveMode;

    public ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas(MonitorDispositivos monitor, TimeProvider relogio,
        ConfiguracoesSalvas configuracoes) : base(monitor, relogio)
    {
        this.configuracoes = configuracoes;
        Parametros = configuracoes.Carregar<ParametrosIrrigacaoBlocoDeValvulas>();
        ConfiguracaoEletronica = configuracoes.Carregar<ConfiguracaoEletronicaIrrigacaoBlocoDeValvulas>();
    }

    public ParametrosIrrigacaoBlocoDeValvulas Parametros { get; }

    public ConfiguracaoEletronicaIrrigacaoBlocoDeValvulas ConfiguracaoEletronica { get; }

    /// <summary>As válvulas abertas agora: as do dispositivo ou, com a simulação ligada, as simuladas</summary>
    public ObservableCollection<int> ValvulasLigadas { get; } = new();

    /// <summary>Onde as plantas foram irrigadas</summary>
    public ObservableCollection<Posicao> PlantasNoMapa { get; } = new();

    // Os nomes com que a tela de navegação (geração anterior das telas) lê a operação
    public DadosOperacaoIrrigacaoBlocoDeValvulas MDadosTrabalho => DadosOperacao;

    public ControladorSilvicultura MDispositivo => Controlador;

    public ParametrosIrrigacaoBlocoDeValvulas MConfiguracao => Parametros;

    public IRelayCommand ComandoLigar => ComandoLigarDesligar;

    public bool SetUpdateSelectedVehicleFloorLines => true;

    protected override double LarguraDoTrabalho => 2 * Parametros.RaioTeorico;

    public void SalvarParametros() => configuracoes.Salvar(Parametros);

    public void SalvarConfiguracaoEletronica() => configuracoes.Salvar(ConfiguracaoEletronica);

    public override void IniciarOperacao()
    {
        base.IniciarOperacao();
        DadosOperacao.LitrosGastos = 0;
        DadosOperacao.PlantasIrrigadas = QuantidadeAcionamentos = 0;
        PlantasNoMapa.Clear();
        acionamentosSimulados.Clear();
    }

    public void LigarSimulacao(bool ligada)
    {
        SimulacaoLigada = ligada;
        acionamentosSimulados.Clear();
        AtualizarValvulas();
    }

    public override void Atualizar(IReadOnlyList<Leitura> novas, TimeSpan agora)
    {
        this.agora = agora;
        base.Atualizar(novas, agora);
        Monitor.Implemento.Posicao = NoSensor(Monitor.VeiculoSelecionado.Posicao);
        AtualizarValvulas();
    }

    protected override bool Trabalhando(Leitura leitura) => base.Trabalhando(leitura) || (SimulacaoLigada && leitura.VelocidadeKmh > 0);

    protected override void Trabalhar(Leitura de, Leitura ate, double distancia)
    {
        DadosOperacao.LitrosGastos += ate.Litros - de.Litros;
        for (var planta = de.Pulsos; planta < ate.Pulsos; planta++)
        {
            Irrigar(NoSensor(ate.Posicao));
        }
    }

    /// <summary>A planta alcançada: as válvulas do bloco abrem pelo tempo de abertura</summary>
    private void Irrigar(Posicao posicao)
    {
        var abertura = TimeSpan.FromMilliseconds(ConfiguracaoEletronica.WindowOpeningTime);
        for (var valvula = 1; valvula <= ConfiguracaoEletronica.ValvesNumber; valvula++)
        {
            if (SimulacaoLigada)
            {
                acionamentosSimulados.Add(new AcionamentoValvula(valvula, agora, abertura));
            }
            else
            {
                Monitor.Sessao?.Dispositivo.AcionarValvula(valvula, abertura);
            }
            QuantidadeAcionamentos++;
        }
        DadosOperacao.PlantasIrrigadas++;
        PlantasNoMapa.Add(posicao);
    }

    private Posicao NoSensor(Posicao gps) => new(gps.X + Parametros.OffSetX.Value, gps.Y + Parametros.OffSetY.Value);

    private void AtualizarValvulas()
    {
        var reais = Monitor.Sessao?.Dispositivo.Estado.Acionamentos.Where(a => a.Aberta(agora)).Select(a => a.Valvula).ToList() ?? new();
        var simuladas = acionamentosSimulados.Where(a => a.Aberta(agora)).Select(a => a.Valvula).ToList();
        ValvulaLigadaReal = reais.Distinct().Count();
        ValvulaLigadaSimulada = simuladas.Distinct().Count();
        var abertas = (SimulacaoLigada ? simuladas : reais).Distinct().Order().ToList();
        if (!abertas.SequenceEqual(ValvulasLigadas))
        {
            ValvulasLigadas.Clear();
            abertas.ForEach(ValvulasLigadas.Add);
        }
    }
}
