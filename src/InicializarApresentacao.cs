using Avalonia.Markup.Xaml;

using Solribex.Apresentacao.Avalonia;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;


namespace Solribex.Maquina.Controladores.Apresentacao.Avn.Aplicativos.Silvicultura.Aplicativo
{
    public class InicializarApresentacao : ApresentacaoInicializacao
    {
    }
}
