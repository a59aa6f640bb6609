/*
 * Adds no members, so all startup behaviour comes unchanged from ApresentacaoInicializacao.
 */
using Solribex.Apresentacao.Avalonia;


namespace Solribex.Maquina.Controladores.Apresentacao.Avn.Aplicativos.Silvicultura.Aplicativo
{
    public class InicializarApresentacao : ApresentacaoInicializacao
    {
    }
}
