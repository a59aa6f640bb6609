/*
 * Builds the summary of the irrigation operation from values read off the irrigation model each
 * time a property is read. Any property change on the model is raised again here with an empty
 * name, which marks every property of this class as changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

public record PeriodoOperacao(DateTime Inicio);

/// <summary>
/// O resumo da operação da irrigação, refeito a cada leitura; as mudas são as plantas irrigadas
/// </summary>
public partial class ResumoOperacaoIrrigacaoBlocoDeValvulas : ObservableObject
{
    private readonly ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo;

    public ResumoOperacaoIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo)
    {
        this.modelo = modelo;
        modelo.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public PeriodoOperacao Periodo => new(modelo.Inicio);

    /// <summary>
    /// Reuses the seedling sensor record, with PlantasIrrigadas in its plant count slot.
    /// </summary>
    public ResumoSensorDeMuda Resumo => new(new Hectare(modelo.Rendimento), new Hectare(modelo.DadosOperacao.AreaTrabalhada),
        modelo.DadosOperacao.PlantasIrrigadas, modelo.Tempos.TempoTrabalhado, modelo.Tempos.TempoParado, modelo.Tempos.TempoTranslado);
}
