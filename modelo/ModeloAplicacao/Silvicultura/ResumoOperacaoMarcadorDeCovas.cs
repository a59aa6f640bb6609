/*
 * Builds the summary of the hole marker operation from the marker model, making the records again
 * each time a property is read. The model ends every processed interval by raising change notices
 * for the percentages, after Trabalhar has updated CovasMarcadas. This class raises each of those
 * notices again with an empty name, so bindings reread Operacao and Resumo.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

public record RegistroInicioOperacao(DateTime DataInicio);

public record OperacaoRegistrada(RegistroInicioOperacao Registro);

public record ResumoMarcadorDeCovas(Hectare? Rendimento, Hectare? AreaTrabalhada, int? QuantidadeMudas,
    float? TempoProdutivo, float? TempoImprodutivo, float? TempoTranslado);

/// <summary>
/// O resumo da operação do marcador de covas, refeito a cada leitura
/// </summary>
public partial class ResumoOperacaoMarcadorDeCovas : ObservableObject
{
    private readonly ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modelo;

    public ResumoOperacaoMarcadorDeCovas(ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modelo)
    {
        this.modelo = modelo;
        modelo.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public OperacaoRegistrada Operacao => new(new RegistroInicioOperacao(modelo.Inicio));

    /// <summary>
    /// CovasMarcadas goes in the seedling count slot; worked time counts as productive and stopped
    /// time as unproductive.
    /// </summary>
    public ResumoMarcadorDeCovas Resumo => new(new Hectare(modelo.Rendimento), new Hectare(modelo.DadosOperacao.AreaTrabalhada),
        modelo.DadosOperacao.CovasMarcadas, modelo.Tempos.TempoTrabalhado, modelo.Tempos.TempoParado, modelo.Tempos.TempoTranslado);
}
