/*
 * Screen identifiers that FuncaoShowScreenAction switches on to choose what to show or do.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSubsolagem;

public enum TelasSubsolagem
{
    TelaApresentacaoNavegacaoSubsolagem,
    TelaApresentacaoConfiguracaoSubsolagem,
    TelaApresentacaoOpcoesControlador
}
