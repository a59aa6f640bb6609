/*
 * Builds one ResumoOperacaoSensorDeMuda over the sensor application model when constructed and
 * exposes it unchanged for the simulated sensor's operation summary view.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

/// <summary>
/// Resumo da operação do sensor de muda simulado
/// </summary>
public class ModeloApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado
{
    public ModeloApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
    {
        Modelo = new ResumoOperacaoSensorDeMuda(modeloAplicacao);
    }

    public ResumoOperacaoSensorDeMuda Modelo { get; }
}
