using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

/// <summary>
/// Parâmetros do sensor de muda que as telas de configuração editam e salvam
/// </summary>
public partial class ParametrosSensorDeMuda : ObservableObject
{
    /// <summary>
    /// Default working width of 3 m, which the operation uses as LarguraDoTrabalho.
    /// </summary>
    [ObservableProperty] private Metre larguraDoTrabalho = new(3);
    [ObservableProperty] private Metre distanciaGpsSensorEixoX;
    [ObservableProperty] private Metre distanciaGpsSensorEixoY;

    /// <summary>Distância entre as mudas da simulação</summary>
    [ObservableProperty] private Metre distancia = new(3);
}

public partial class DadosOperacaoSensorDeMuda : DadosOperacao
{
    [ObservableProperty] private int totalMudas;
}

public partial class SensorDistancia : ObservableObject
{
    /// <summary>Distância entre as duas últimas mudas, em metros</summary>
    [ObservableProperty] private double distanciaReal;
}

/// <summary>
/// Uma muda contada: quando e onde
/// </summary>
public sealed record RegistroMuda(DateTime DataHora, Posicao Posicao);

public partial class EstadoSimulacao : ObservableObject
{
    [ObservableProperty] private KilometrePerHour? velocidade;
    [ObservableProperty] private bool ativo;
}

/// <summary>
/// A simulação do sensor: ligada, anda à sua velocidade e conta uma muda a cada Distancia metros
/// </summary>
public class SimulacaoSensorDeMuda
{
    /// <summary>
    /// 5 km/h, about 1.39 m/s.
    /// </summary>
    public static readonly KilometrePerHour VelocidadeSimulada = new(5);

    /// <summary>
    /// Set by Ligar. Ler before any call to Ligar dereferences null.
    /// </summary>
    private Leitura origem = null!;

    public EstadoSimulacao Estado { get; } = new();

    public void Ligar(bool ativo, Leitura? ultima, TimeSpan agora)
    {
        Estado.Ativo = ativo;
        Estado.Velocidade = new KilometrePerHour(ativo ? VelocidadeSimulada.Value : 0);
        // The run restarts from the last reading's position, or the default position when there is
        // none. This happens on every call, switching off included.
        origem = new Leitura(agora.TotalSeconds, VelocidadeSimulada.Value, ultima?.Posicao ?? default, true, 0, 0);
    }

    public Leitura Ler(TimeSpan agora, Metre distanciaEntreMudas)
    {
        // Metres since the start: seconds × km/h ÷ 3.6, e.g. 36 s at 5 km/h gives 50 m.
        var percorrido = (agora.TotalSeconds - origem.Segundos) * VelocidadeSimulada.Value / 3.6;
        // Whole seedlings passed, e.g. 50 m at 3 m spacing gives 16. A spacing of zero or less
        // counts none.
        var mudas = distanciaEntreMudas.Value > 0 ? (long)(percorrido / distanciaEntreMudas.Value) : 0;
        return origem with
        {
            Segundos = agora.TotalSeconds,
            Posicao = new Posicao(origem.Posicao.X + percorrido, origem.Posicao.Y),
            Pulsos = mudas,
        };
    }
}

/// <summary>
/// A operação do sensor de muda (real, simulado ou sem implemento): as mudas contadas pelo sensor enquanto o
/// implemento trabalha, a distância entre as duas últimas, e a simulação
/// </summary>
public partial class ModeloAplicacaoControladorSilviculturaSensorDeMuda : ModeloAplicacaoOperacao<DadosOperacaoSensorDeMuda>
{
    private readonly ConfiguracoesSalvas configuracoes;
    private double distanciaNaUltimaMuda;
    private TimeSpan agora;

    [ObservableProperty] private bool navigationMode;
    [ObservableProperty] private bool perspectiveMode;
    [ObservableProperty] private bool updateSelectedVehicleFloorLines = true;

    public ModeloAplicacaoControladorSilviculturaSensorDeMuda(MonitorDispositivos monitor, TimeProvider relogio,
        ConfiguracoesSalvas configuracoes) : base(monitor, relogio)
    {
        this.configuracoes = configuracoes;
        // Loaded once here. Edits take effect at once but are only persisted by SalvarParametros.
        ParametrosEditavel = configuracoes.Carregar<ParametrosSensorDeMuda>();
        ComandoLigarSimulacao = new RelayCommand(() => LigarSimulacao(!Simulacao.Estado.Ativo));
    }

    public ParametrosSensorDeMuda ParametrosEditavel { get; }

    public SensorDistancia SensorDistancia { get; } = new();

    public ObservableCollection<RegistroMuda> Mudas { get; } = new();

    public SimulacaoSensorDeMuda Simulacao { get; } = new();

    public IRelayCommand ComandoLigarSimulacao { get; }

    protected override double LarguraDoTrabalho => ParametrosEditavel.LarguraDoTrabalho.Value;

    public void SalvarParametros() => configuracoes.Salvar(ParametrosEditavel);

    public void SetPerspectiveMode(bool perspectiva) => PerspectiveMode = perspectiva;

    public void SetNavigationMode(bool navegacao) => NavigationMode = navegacao;

    public override void IniciarOperacao()
    {
        base.IniciarOperacao();
        // Cleared after the base start, so a new operation begins with no seedlings and no
        // previous distance.
        DadosOperacao.TotalMudas = 0;
        SensorDistancia.DistanciaReal = distanciaNaUltimaMuda = 0;
        Mudas.Clear();
    }

    public void LigarSimulacao(bool ativa)
    {
        // Uses the time of the last update, which is zero before any update. The last reading only
        // seeds the start position.
        Simulacao.Ligar(ativa, Anterior, agora);
        // Cleared so the switch between real and simulated readings starts without a previous
        // reading.
        Anterior = null;
    }

    /// <summary>Marca uma muda no ponto em que a máquina está</summary>
    public void MarcarPonto() => ContarMuda(0, Monitor.VeiculoSelecionado.Posicao);

    public override void Atualizar(IReadOnlyList<Leitura> novas, TimeSpan agora)
    {
        this.agora = agora;
        // While simulating, the device readings are dropped and replaced by one simulated reading
        // per tick.
        base.Atualizar(Simulacao.Estado.Ativo ? new[] { Simulacao.Ler(agora, ParametrosEditavel.Distancia) } : novas, agora);
    }

    /// <summary>
    /// While simulating, every reading counts as working.
    /// </summary>
    protected override bool Trabalhando(Leitura leitura) => base.Trabalhando(leitura) || Simulacao.Estado.Ativo;

    protected override void Trabalhar(Leitura de, Leitura ate, double distancia)
    {
        // Pulse difference between the two readings. With zero or fewer the loop does not run.
        var mudas = ate.Pulsos - de.Pulsos;
        for (var i = 1; i <= mudas; i++)
        {
            // Seedlings are spread evenly over the step. With 3 seedlings over 6 m they are
            // counted 4, 2 and 0 m before the current point, at 1/3, 2/3 and the end of the
            // segment.
            ContarMuda(distancia - distancia * i / mudas, new Posicao(de.Posicao.X + (ate.Posicao.X - de.Posicao.X) * i / mudas,
                de.Posicao.Y + (ate.Posicao.Y - de.Posicao.Y) * i / mudas));
        }
    }

    /// <summary>Conta uma muda a tantos metros antes do ponto trabalhado atual, na posição em que ela passou</summary>
    private void ContarMuda(double metrosAntes, Posicao posicao)
    {
        // Position of this seedling along the worked distance.
        var posicaoNaDistancia = DistanciaTrabalhada - metrosAntes;
        // The first seedling has no predecessor, so DistanciaReal only changes from the second
        // one. For example, seedlings at 12 m and 15 m give 3.
        if (DadosOperacao.TotalMudas > 0)
        {
            SensorDistancia.DistanciaReal = posicaoNaDistancia - distanciaNaUltimaMuda;
        }
        distanciaNaUltimaMuda = posicaoNaDistancia;
        DadosOperacao.TotalMudas++;
        Mudas.Add(new RegistroMuda(Agora, posicao));
    }
}
