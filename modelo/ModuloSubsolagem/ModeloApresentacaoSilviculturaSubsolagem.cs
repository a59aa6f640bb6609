/*
 * Module screen for subsoiling, which is built with a null application model, together with an
 * empty navigation class for the same module.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSubsolagem;

/// <summary>
/// Tela de módulo da subsolagem
/// </summary>
public class ModeloApresentacaoSilviculturaSubsolagem : ModeloApresentacaoConfiguracaoSilvicultura
{
    /// <summary>
    /// The base constructor receives null for the application model argument.
    /// </summary>
    public ModeloApresentacaoSilviculturaSubsolagem(MonitorDispositivos monitorDispositivos, INavegador navegador)
        : base(monitorDispositivos, navegador, null)
    {
    }
}

/// <summary>
/// Navegação da subsolagem
/// </summary>
public class ModuloApresentacaoNavegacaoSubsolagem
{
}
