// Stand-in for the machine's embedded messages: a position in metres, as the GPS receiver reports it.
namespace Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

public readonly record struct Posicao(double X, double Y);

/// <summary>Something that has a place on the map (a vehicle, an implement, a working device).</summary>
public interface INavegavel
{
    Posicao Posicao { get; }
}
