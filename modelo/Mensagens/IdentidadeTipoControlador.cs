/*
 * Lists the implement types as value records, each with a fixed id and display name, from Nenhum
 * (0) to Subsolagem (5).
 */
namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

/// <summary>
/// Tipo de controlador (implemento) que a silvicultura opera
/// </summary>
public sealed record IdentidadeTipoControlador(int Id, string Nome)
{
    /// <summary>
    /// Nenhum has no entry in Implementos' table. Implementos.Do(Nenhum) therefore yields all-null
    /// screens, unlike Do(null), which opens the Nenhum screen.
    /// </summary>
    public static IdentidadeTipoControlador Nenhum { get; } = new(0, "Nenhum");
    public static IdentidadeTipoControlador SensorDeMuda { get; } = new(1, "Sensor de muda");
    public static IdentidadeTipoControlador SensorDeMudaSimulado { get; } = new(2, "Sensor de muda Simulado");
    public static IdentidadeTipoControlador MarcadorDeCovas { get; } = new(3, "Marcador de covas");
    public static IdentidadeTipoControlador IrrigacaoBlocoDeValvulas { get; } = new(4, "Irrigacao Bloco de Valvulas");
    public static IdentidadeTipoControlador Subsolagem { get; } = new(5, "Subsolagem");
}
