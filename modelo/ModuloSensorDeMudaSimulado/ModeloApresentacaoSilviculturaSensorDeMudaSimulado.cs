/*
 * Module screen for the simulated seedling sensor. It only forwards the device monitor, the
 * navigator and the sensor application model to ModeloApresentacaoConfiguracaoSilvicultura and
 * adds no behavior of its own.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;

/// <summary>
/// Tela de módulo do sensor de muda simulado
/// </summary>
public class ModeloApresentacaoSilviculturaSensorDeMudaSimulado : ModeloApresentacaoConfiguracaoSilvicultura
{
    public ModeloApresentacaoSilviculturaSensorDeMudaSimulado(MonitorDispositivos monitorDispositivos, INavegador navegador,
        ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
        : base(monitorDispositivos, navegador, modeloAplicacao)
    {
    }
}
