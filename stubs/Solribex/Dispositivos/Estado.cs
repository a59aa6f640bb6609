// Stand-in for the machine's devices: what the devices report of the commands the program gave them.
namespace Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.State;

public sealed record AcionamentoValvula(int Valvula, TimeSpan Inicio, TimeSpan Duracao)
{
    public bool Aberta(TimeSpan agora) => agora >= Inicio && agora < Inicio + Duracao;
}

public sealed class EstadoDispositivo
{
    private readonly List<AcionamentoValvula> acionamentos = new();

    public bool ImplementoLigado { get; internal set; }

    public int CovasMarcadas { get; internal set; }

    public IReadOnlyList<AcionamentoValvula> Acionamentos => acionamentos;

    internal void Acionar(AcionamentoValvula acionamento) => acionamentos.Add(acionamento);
}
