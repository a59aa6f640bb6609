/*
 * Wraps the seedling sensor application model in one ResumoOperacaoSensorDeMuda at construction
 * and exposes it unchanged for the operation summary view to bind to.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

/// <summary>
/// Resumo da operação do sensor de muda
/// </summary>
public class ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda
{
    public ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
    {
        Modelo = new ResumoOperacaoSensorDeMuda(modeloAplicacao);
    }

    public ResumoOperacaoSensorDeMuda Modelo { get; }
}
