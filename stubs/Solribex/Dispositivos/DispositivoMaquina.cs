// Stand-in for the machine's devices (implement controller and GPS receiver). It replays the readings file
// at the readings' own time stamps and obeys the program's commands; it computes nothing for the program.
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.State;

namespace Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;

public sealed class DispositivoMaquina
{
    private readonly TimeProvider relogio;
    private readonly List<Leitura>? leituras;
    private long? inicio;

    public DispositivoMaquina(string? arquivoLeituras, TimeProvider relogio)
    {
        this.relogio = relogio;
        leituras = arquivoLeituras is not null && File.Exists(arquivoLeituras)
            ? File.ReadLines(arquivoLeituras).Where(l => l.Trim().Length > 0).Select(Leitura.Ler).ToList()
            : null;
    }

    public EstadoDispositivo Estado { get; } = new();

    /// <summary>Time since the replay started (zero before).</summary>
    public TimeSpan Decorrido => inicio is null ? TimeSpan.Zero : relogio.GetElapsedTime(inicio.Value);

    /// <summary>Starts the replay; later calls change nothing.</summary>
    public void Iniciar() => inicio ??= relogio.GetTimestamp();

    /// <summary>The readings given up to now; without a file, a stopped machine with GPS, once a second.</summary>
    public IEnumerable<Leitura> LeiturasAte(TimeSpan momento) => leituras?.TakeWhile(l => l.Segundos <= momento.TotalSeconds)
        ?? Enumerable.Range(0, (int)momento.TotalSeconds + 1).Select(s => new Leitura(s, 0, new Posicao(0, 0), true, 0, 0));

    public void LigarImplemento(bool ligado) => Estado.ImplementoLigado = ligado;

    public void AcionarValvula(int valvula, TimeSpan duracao) => Estado.Acionar(new AcionamentoValvula(valvula, Decorrido, duracao));

    public void MarcarCova() => Estado.CovasMarcadas++;
}
