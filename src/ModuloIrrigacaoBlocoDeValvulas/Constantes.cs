/*
 * Defines two enums of explicitly numbered integers for the valve-block irrigation module: three
 * top-level members and five configuration members, each counting up from 0 without gaps.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;

public enum TelasIrrigacaoBlocoDeValvulas
{
    TelaApresentacaoNavegacaoIrrigacaoBlocoDeValvulas = 0,
    /// <summary>
    /// OpcoesControlador is 1 here, but 2 in the SensorDeMuda enums.
    /// </summary>
    TelaApresentacaoOpcoesControlador = 1,
    TelaApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas = 2,
}

public enum TelasConfiguracaoIrrigacaoBlocoDeValvulas
{
    TelaApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas = 0,
    TelaApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas = 1,
    TelaApresentacaoRelatorioIrrigacaoBlocoDeValvulas = 2,
    TelaApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas = 3,
    TelaApresentacaoConfiguracaoGpsIrrigacaoBlocoDeValvulas = 4,
}
