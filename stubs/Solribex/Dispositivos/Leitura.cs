// Stand-in for the machine's devices (implement controller and GPS receiver): one reading of the readings file.
using System.Globalization;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;

/// <summary>
/// segundos;velocidade_kmh;x_m;y_m;gps(1|0);pulsos_do_sensor[;litros_do_fluxometro]
/// The pulse and litre counters are the devices' running totals.
/// </summary>
public sealed record Leitura(double Segundos, double VelocidadeKmh, Posicao Posicao, bool Gps, long Pulsos, double Litros)
{
    public static Leitura Ler(string linha)
    {
        var campos = linha.Split(';');
        double Numero(int i) => double.Parse(campos[i], CultureInfo.InvariantCulture);
        return new Leitura(Numero(0), Numero(1), new Posicao(Numero(2), Numero(3)), campos[4].Trim() == "1",
            long.Parse(campos[5], CultureInfo.InvariantCulture), campos.Length > 6 ? Numero(6) : 0);
    }
}
