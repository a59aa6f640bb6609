using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// A tela de módulo de cada implemento; sem implemento em uso, a tela Nenhum
/// </summary>
internal static class Modulos
{
    public static bool PodeNavegar(INavegador navegador, SessaoDoDispositivo sessao) => sessao.TipoControlador switch
    {
        _ => navegador.PodeNavegar<ModeloApresentacaoConfiguracaoSilviculturaNenhum>(),
    };

    public static void Navegar(INavegador navegador, SessaoDoDispositivo sessao)
    {
        switch (sessao.TipoControlador)
        {
            default:
                navegador.Navegar<ModeloApresentacaoConfiguracaoSilviculturaNenhum>(sessao);
                break;
        }
    }
}
