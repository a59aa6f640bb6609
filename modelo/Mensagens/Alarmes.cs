/*
 * Declares the identities used to record alarms. These are the sensors that can raise them, an
 * alarm identity with a code and a description, and generic records that tie an alarm to a sensor
 * of any type and stamp when it occurred.
 */
namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Sensores
{
    /// <summary>
    /// Sensores da silvicultura que levantam alarmes
    /// </summary>
    public enum SensoresSilvicultura
    {
        /// <summary>
        /// Gps is the only sensor, with value 0.
        /// </summary>
        Gps,
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes
{
    public sealed record IdentidadeAlarme(int Codigo, string Descricao);

    public static class FabricaIdentidadeAlarmeSilvicultura
    {
        /// <summary>
        /// Created once. Records compare by value, so an IdentidadeAlarme built with code 1 and the
        /// same description equals this one.
        /// </summary>
        public static IdentidadeAlarme PerdaSinalGPS { get; } = new(1, "Perda de sinal GPS");
    }
}

namespace Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme
{
    using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;

    /// <summary>
    /// Sensor is generic, so one alarm identity can be paired with SensoresSilvicultura or another
    /// sensor type.
    /// </summary>
    public sealed record IdentidadeApontamentoAlarme<TSensor>(IdentidadeAlarme IdentidadeAlarme, TSensor Sensor);

    /// <summary>
    /// Um alarme ocorrido durante a operação
    /// </summary>
    public sealed record ApontamentoAlarme<TSensor>(IdentidadeApontamentoAlarme<TSensor> Identidade, DateTime DataOcorrencia);

    public sealed record ApontamentoAlarmeAlterada<TSensor>(ApontamentoAlarme<TSensor> ApontamentoAlarme);
}
