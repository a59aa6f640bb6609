using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

public partial class EstadoControlador : ObservableObject
{
    [ObservableProperty] private KilometrePerHour? velocidade;
    [ObservableProperty] private bool ligado;
}

public partial class StatusControlador : ObservableObject
{
    /// <summary>Quando o controlador informou seu estado pela última vez</summary>
    [ObservableProperty] private DateTime horario;
}

/// <summary>
/// O controlador do implemento: seu estado como o dispositivo o informa
/// </summary>
public class ControladorSilvicultura
{
    public EstadoControlador Estado { get; } = new();

    public StatusControlador StatusControlador { get; } = new();
}

public partial class DadosOperacao : ObservableObject
{
    [ObservableProperty] private float? tempoParado;
    [ObservableProperty] private float? tempoTranslado;
    [ObservableProperty] private float? tempoTrabalhado;
    [ObservableProperty] private double areaTrabalhada;
}

/// <summary>
/// A operação calculada a partir das leituras: tempos parado (velocidade zero), em translado (andando com o
/// implemento desligado) e trabalhado (andando com ele ligado), distância, área trabalhada (distância x largura),
/// rendimento (ha/h) e o alarme de perda de sinal GPS
/// </summary>
public abstract partial class ModeloAplicacaoOperacao<TDados> : ObservableObject, IOperacaoSilvicultura
    where TDados : DadosOperacao, new()
{
    private readonly TimeProvider relogio;
    [ObservableProperty] private float? tempoTotal;
    [ObservableProperty] private double distanciaTrabalhada;
    [ObservableProperty] private double rendimento;

    protected ModeloAplicacaoOperacao(MonitorDispositivos monitor, TimeProvider relogio)
    {
        Monitor = monitor;
        this.relogio = relogio;
        ComandoLigarDesligar = new RelayCommand(() => Ligar(!Controlador.Estado.Ligado));
    }

    public MonitorDispositivos Monitor { get; }

    public ControladorSilvicultura Controlador { get; } = new();

    public TDados DadosOperacao { get; } = new();

    public TDados Tempos => DadosOperacao;

    /// <summary>A última leitura processada; nula quando a próxima começa um novo trecho</summary>
    protected Leitura? Anterior { get; set; }

    public DateTime Inicio { get; private set; }

    public ObservableCollection<ApontamentoAlarme<SensoresSilvicultura>> Alarmes { get; } = new();

    public IRelayCommand ComandoLigarDesligar { get; }

    public event Action<ApontamentoAlarmeAlterada<SensoresSilvicultura>>? ShowPopupAlarme;

    /// <summary>Largura de trabalho do implemento, em metros</summary>
    protected abstract double LarguraDoTrabalho { get; }

    public Percent PercentualParado => Percentual(Tempos.TempoParado);

    public Percent PercentualTranslado => Percentual(Tempos.TempoTranslado);

    public Percent PercentualTrabalhado => Percentual(Tempos.TempoTrabalhado);

    protected DateTime Agora => relogio.GetLocalNow().DateTime;

    /// <summary>Começa uma nova operação e passa a receber as leituras do monitor</summary>
    public virtual void IniciarOperacao()
    {
        Monitor.OperacaoAtiva = this;
        Monitor.DispositivosTrabalhandoPorAplicacao.Clear();
        Anterior = null;
        Inicio = Agora;
        Tempos.TempoParado = Tempos.TempoTranslado = Tempos.TempoTrabalhado = 0;
        TempoTotal = 0;
        DistanciaTrabalhada = DadosOperacao.AreaTrabalhada = Rendimento = 0;
        Alarmes.Clear();
    }

    public void Ligar(bool ligado)
    {
        Monitor.Sessao?.Dispositivo.LigarImplemento(ligado);
        Controlador.Estado.Ligado = Monitor.Sessao?.Dispositivo.Estado.ImplementoLigado ?? ligado;
    }

    public virtual void Atualizar(IReadOnlyList<Leitura> novas, TimeSpan agora)
    {
        foreach (var leitura in novas)
        {
            if (Anterior is not null)
            {
                Processar(Anterior, leitura);
            }
            else if (!leitura.Gps)
            {
                PerderGps();
            }
            Anterior = leitura;
            Controlador.Estado.Velocidade = new KilometrePerHour(leitura.VelocidadeKmh);
            Monitor.VeiculoSelecionado.Posicao = Monitor.Implemento.Posicao = leitura.Posicao;
            Monitor.VeiculoSelecionado.Velocidade = Controlador.Estado.Velocidade;
        }
    }

    /// <summary>O intervalo entre duas leituras, classificado pelo estado da primeira</summary>
    protected virtual void Processar(Leitura de, Leitura ate)
    {
        var segundos = (float)(ate.Segundos - de.Segundos);
        var trabalhando = Trabalhando(de);
        if (de.VelocidadeKmh <= 0)
        {
            Tempos.TempoParado += segundos;
        }
        else if (trabalhando)
        {
            Tempos.TempoTrabalhado += segundos;
        }
        else
        {
            Tempos.TempoTranslado += segundos;
        }
        TempoTotal += segundos;

        var distancia = de.Gps && ate.Gps
            ? Math.Sqrt(Math.Pow(ate.Posicao.X - de.Posicao.X, 2) + Math.Pow(ate.Posicao.Y - de.Posicao.Y, 2))
            : 0;
        if (trabalhando)
        {
            DistanciaTrabalhada += distancia;
            DadosOperacao.AreaTrabalhada += distancia * LarguraDoTrabalho / 10000;
            Monitor.DispositivosTrabalhandoPorAplicacao.Add(ate.Posicao);
            Trabalhar(de, ate, distancia);
        }
        Rendimento = TempoTotal > 0 ? DadosOperacao.AreaTrabalhada / (TempoTotal.Value / 3600) : 0;
        if (de.Gps && !ate.Gps)
        {
            PerderGps();
        }
        OnPropertyChanged(nameof(PercentualParado));
        OnPropertyChanged(nameof(PercentualTranslado));
        OnPropertyChanged(nameof(PercentualTrabalhado));
    }

    /// <summary>Andando com o implemento ligado</summary>
    protected virtual bool Trabalhando(Leitura leitura) => leitura.VelocidadeKmh > 0 && Controlador.Estado.Ligado;

    /// <summary>O que o implemento faz num trecho trabalhado de tantos metros</summary>
    protected virtual void Trabalhar(Leitura de, Leitura ate, double distancia)
    {
    }

    private void PerderGps()
    {
        var alarme = new ApontamentoAlarme<SensoresSilvicultura>(
            new IdentidadeApontamentoAlarme<SensoresSilvicultura>(FabricaIdentidadeAlarmeSilvicultura.PerdaSinalGPS, SensoresSilvicultura.Gps),
            Agora);
        Alarmes.Add(alarme);
        ShowPopupAlarme?.Invoke(new ApontamentoAlarmeAlterada<SensoresSilvicultura>(alarme));
    }

    private Percent Percentual(float? tempo) => new(TempoTotal > 0 ? tempo.GetValueOrDefault() * 100 / TempoTotal.Value : 0);
}

/// <summary>
/// A operação de um implemento, como as telas de módulo a iniciam
/// </summary>
public interface IOperacaoSilvicultura : IOperacaoMonitorada
{
    ControladorSilvicultura Controlador { get; }

    void IniciarOperacao();
}
