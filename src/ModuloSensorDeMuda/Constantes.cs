/*
 * Declares the SensorDeMuda module's two enums: three top-level members and five configuration
 * members, numbered from 0.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;

public enum TelasSensorDeMuda 
{
    TelaApresentacaoNavegacaoSensorDeMuda = 0,
    TelaApresentacaoConfiguracaoSensorDeMuda = 1,
    TelaApresentacaoOpcoesControlador = 2,
}

public enum TelasConfiguracaoSensorDeMuda
{
    TelaApresentacaoConfiguracaoSensorDeMuda = 0,
    TelaApresentacaoOperacaoSensorDeMuda = 1,
    TelaApresentacaoRelatorioSensorDeMuda = 2,
    /// <summary>
    /// Position 3 holds a map member here, whereas the irrigation and MarcadorDeCovas enums put
    /// ConfiguracaoOperacao at 3.
    /// </summary>
    TelaApresentacaoMapaSensorDeMuda = 3,
    TelaApresentacaoConfiguracaoGpsSensorDeMuda = 4,
}
