/*
 * Specialises the silviculture module screen for the hole marker. It passes the device monitor,
 * the navigator and the hole marker's application model to the shared base and adds no behaviour
 * of its own.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;

/// <summary>
/// Tela de módulo do marcador de covas
/// </summary>
public class ModeloApresentacaoSilviculturaMarcadorDeCovas : ModeloApresentacaoConfiguracaoSilvicultura
{
    public ModeloApresentacaoSilviculturaMarcadorDeCovas(MonitorDispositivos monitorDispositivos, INavegador navegador,
        ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modeloAplicacao)
        : base(monitorDispositivos, navegador, modeloAplicacao)
    {
    }
}
