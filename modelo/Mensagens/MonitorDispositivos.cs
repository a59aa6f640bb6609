using System.Collections.ObjectModel;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

/// <summary>
/// O veículo no mapa: sua posição e velocidade
/// </summary>
public partial class Veiculo : ObservableObject, INavegavel
{
    [ObservableProperty] private Posicao posicao;
    [ObservableProperty] private KilometrePerHour? velocidade;
}

/// <summary>
/// Quem calcula a operação a partir das leituras do dispositivo
/// </summary>
public interface IOperacaoMonitorada
{
    void Atualizar(IReadOnlyList<Leitura> novas, TimeSpan agora);
}

/// <summary>
/// Acompanha o dispositivo da sessão: entrega as novas leituras à operação ativa e lista,
/// para os mapas, o veículo e os pontos onde a aplicação trabalhou
/// </summary>
public class MonitorDispositivos
{
    /// <summary>
    /// Polling period of the timer, so four updates per second.
    /// </summary>
    public static readonly TimeSpan Intervalo = TimeSpan.FromMilliseconds(250);

    private readonly TimeProvider relogio;
    private ITimer? temporizador;
    /// <summary>
    /// Count of readings already handed over. Skip relies on LeiturasAte listing the session's
    /// readings from the start in the same order on every call.
    /// </summary>
    private int processadas;

    public MonitorDispositivos(TimeProvider relogio)
    {
        this.relogio = relogio;
        Veiculos = new ObservableCollection<Veiculo> { VeiculoSelecionado };
        Controladores = new ObservableCollection<Veiculo> { Implemento };
    }

    public SessaoDoDispositivo? Sessao { get; private set; }

    public IOperacaoMonitorada? OperacaoAtiva { get; set; }

    public Veiculo VeiculoSelecionado { get; } = new();

    /// <summary>O implemento, na posição do sensor</summary>
    public Veiculo Implemento { get; } = new();

    public ObservableCollection<Veiculo> Veiculos { get; }

    public ObservableCollection<Veiculo> Controladores { get; }

    /// <summary>Os pontos onde a aplicação em uso trabalhou</summary>
    public ObservableCollection<Posicao> DispositivosTrabalhandoPorAplicacao { get; } = new();

    /// <summary>Passa a acompanhar o dispositivo da sessão</summary>
    public void Seguir(SessaoDoDispositivo sessao)
    {
        // Only a different session restarts the count; following the same session again keeps it,
        // so no reading is delivered twice.
        if (sessao != Sessao)
        {
            processadas = 0;
        }
        Sessao = sessao;
        sessao.Dispositivo.Iniciar();
        // The timer is created once and reused by later calls. Its callback can run off the UI
        // thread, so each tick is marshalled to it.
        temporizador ??= relogio.CreateTimer(_ => NaInterface(Atualizar), null, Intervalo, Intervalo);
    }

    /// <summary>
    /// Runs the action inline when already on the UI thread, otherwise queues it there.
    /// </summary>
    private static void NaInterface(Action acao)
    {
        if (Dispatcher.UIThread.CheckAccess())
        {
            acao();
        }
        else
        {
            Dispatcher.UIThread.Post(acao);
        }
    }

    private void Atualizar()
    {
        if (Sessao is null)
        {
            return;
        }
        // Read once so the readings taken and the time passed to the operation refer to the same
        // instant.
        var agora = Sessao.Dispositivo.Decorrido;
        var novas = Sessao.Dispositivo.LeiturasAte(agora).Skip(processadas).ToList();
        // Counted even when there is no active operation, so those readings are skipped for good,
        // not kept for later.
        processadas += novas.Count;
        OperacaoAtiva?.Atualizar(novas, agora);
    }
}
