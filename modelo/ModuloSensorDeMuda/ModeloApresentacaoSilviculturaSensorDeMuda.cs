/*
 * Module screen for the seedling sensor. It adds nothing to
 * ModeloApresentacaoConfiguracaoSilvicultura and only passes the device monitor, the navigator and
 * the sensor application model to its constructor.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;

/// <summary>
/// Tela de módulo do sensor de muda
/// </summary>
public class ModeloApresentacaoSilviculturaSensorDeMuda : ModeloApresentacaoConfiguracaoSilvicultura
{
    public ModeloApresentacaoSilviculturaSensorDeMuda(MonitorDispositivos monitorDispositivos, INavegador navegador,
        ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
        : base(monitorDispositivos, navegador, modeloAplicacao)
    {
    }
}
