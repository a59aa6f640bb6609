/*
 * Repeats the SensorDeMuda enums for the simulated variant with the same member order and values,
 * so an integer cast to either set picks the matching member.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;

public enum TelasSensorDeMudaSimulado 
{
    TelaApresentacaoNavegacaoSensorDeMudaSimulado = 0,
    TelaApresentacaoConfiguracaoSensorDeMudaSimulado = 1,
    TelaApresentacaoOpcoesControlador = 2,
}

public enum TelasConfiguracaoSensorDeMudaSimulado
{
    TelaApresentacaoConfiguracaoSensorDeMudaSimulado = 0,
    TelaApresentacaoOperacaoSensorDeMudaSimulado = 1,
    TelaApresentacaoRelatorioSensorDeMudaSimulado = 2,
    TelaApresentacaoMapaSensorDeMudaSimulado = 3,
    /// <summary>
    /// Unlike its neighbours, this name omits the word Sensor.
    /// </summary>
    TelaApresentacaoConfiguracaoGpsMudaSimulado = 4,
}
