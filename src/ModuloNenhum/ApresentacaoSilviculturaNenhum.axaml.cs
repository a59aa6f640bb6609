/*
 * Hosts an injected navigation view: once the presentation model raises MonitorInicializado, that
 * view becomes the content of ScreenShown.
 */
using Solribex.Apresentacao.Avalonia.Preview;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloNenhum;

public partial class ApresentacaoSilviculturaNenhum : UserControl<ModeloApresentacaoConfiguracaoSilviculturaNenhum,SessaoDoDispositivo, Void>
{
    public ApresentacaoSilviculturaNenhum(ApresentacaoNavegacaoNenhum apresentacaoNavegacaoNenhum)
    {
        InitializeComponent();
        // InitializeComponent must run first because it creates ScreenShown; the view is assigned
        // only when the event fires, not here.
        ModeloApresentacao.MonitorInicializado += (_, _) => ScreenShown.Content = apresentacaoNavegacaoNenhum;
    }

}
