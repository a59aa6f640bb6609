/*
 * Follows the irrigation module's layout for MarcadorDeCovas: a three-member top-level enum and a
 * five-member configuration enum, both numbered from 0 with members in the same order.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;

public enum TelasMarcadorDeCovas
{
    TelaApresentacaoNavegacaoMarcadorDeCovas = 0,
    TelaApresentacaoOpcoesControlador = 1,
    TelaApresentacaoConfiguracaoOpcaoMarcadorDeCovas = 2,
}

public enum TelasConfiguracaoMarcadorDeCovas
{
    TelaApresentacaoConfiguracaoDadosMapaTrabalhoMarcadorDeCovas = 0,
    TelaApresentacaoConfiguracaoMarcadorDeCovas = 1,
    TelaApresentacaoRelatorioMarcadorDeCovas = 2,
    TelaApresentacaoConfiguracaoOperacaoMarcadorDeCovas = 3,
    TelaApresentacaoConfiguracaoGpsMarcadorDeCovas = 4,
}
