/*
 * Exposes the irrigation operation summary to the view. A single summary is built from the
 * application model when the screen is created and is kept for the screen's lifetime.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// Resumo da operação da irrigação
/// </summary>
public class ModeloApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas
{
    public ModeloApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao)
    {
        Operacao = new ResumoOperacaoIrrigacaoBlocoDeValvulas(modeloAplicacao);
    }

    public ResumoOperacaoIrrigacaoBlocoDeValvulas Operacao { get; }
}
