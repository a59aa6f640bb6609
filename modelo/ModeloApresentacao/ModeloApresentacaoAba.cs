using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

/// <summary>
/// Tela dentro de um módulo: recebe da tela de módulo o monitor que ela acompanha
/// </summary>
public abstract partial class ModeloApresentacaoAba : ObservableObject
{
    [ObservableProperty] private MonitorDispositivos? monitorDispositivos;

    public virtual void SetMonitorDispositivos(MonitorDispositivos monitor) => MonitorDispositivos = monitor;
}

/// <summary>
/// Tela de navegação: o menu de vistas do mapa se fecha sozinho depois de um tempo sem toque
/// </summary>
public abstract partial class ModeloApresentacaoNavegacao : ModeloApresentacaoAba
{
    public static readonly TimeSpan TempoMenuAberto = TimeSpan.FromSeconds(5);

    private readonly ITimer temporizador;

    [ObservableProperty] private bool menuVistaExpandido;

    protected ModeloApresentacaoNavegacao(TimeProvider relogio)
    {
        temporizador = relogio.CreateTimer(_ => Avalonia.Threading.Dispatcher.UIThread.Post(() => MenuVistaExpandido = false),
            null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    public void RestarStopWatchOcultarMenu() => temporizador.Change(TempoMenuAberto, Timeout.InfiniteTimeSpan);

    partial void OnMenuVistaExpandidoChanged(bool value)
    {
        if (value)
        {
            RestarStopWatchOcultarMenu();
        }
    }
}

/// <summary>
/// Relatório: refeito a cada mudança da operação enquanto está à vista
/// </summary>
public abstract class ModeloApresentacaoRelatorio : ModeloApresentacaoAba
{
    private readonly System.ComponentModel.INotifyPropertyChanged operacao;

    protected ModeloApresentacaoRelatorio(System.ComponentModel.INotifyPropertyChanged operacao)
    {
        this.operacao = operacao;
    }

    public void RunOnRunStarting()
    {
        operacao.PropertyChanged += AoMudarAOperacao;
        Atualizar();
    }

    public void RunOnRunFinishing() => operacao.PropertyChanged -= AoMudarAOperacao;

    protected abstract void Atualizar();

    private void AoMudarAOperacao(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Atualizar();
}
