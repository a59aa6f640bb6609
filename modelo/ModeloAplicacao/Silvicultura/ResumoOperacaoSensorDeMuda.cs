/*
 * Builds the summary of the seedling sensor operation from its model, making the records again
 * each time a property is read. It listens to both the model and its operation data object. It
 * raises any notice from either one again with an empty name, which tells bindings that every
 * property of this class changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

public record InicioOperacao(DateTime Data);

public record RegistroOperacao(InicioOperacao Inicio);

public record ResumoSensorDeMuda(Hectare? Rendimento, Hectare? AreaTrabalhada, int? QuantidadeDeMudas,
    float? TempoProdutivo, float? TempoImprodutivo, float? TempoEmTranslado);

/// <summary>
/// O resumo da operação do sensor de muda, refeito a cada leitura
/// </summary>
public partial class ResumoOperacaoSensorDeMuda : ObservableObject
{
    private readonly ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo;

    public ResumoOperacaoSensorDeMuda(ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo)
    {
        this.modelo = modelo;
        modelo.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
        // Covers changes raised only on the data object, such as a change to TotalMudas.
        modelo.DadosOperacao.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public RegistroOperacao Operacao => new(new InicioOperacao(modelo.Inicio));

    public ResumoSensorDeMuda Resumo => new(new Hectare(modelo.Rendimento), new Hectare(modelo.DadosOperacao.AreaTrabalhada),
        modelo.DadosOperacao.TotalMudas, modelo.Tempos.TempoTrabalhado, modelo.Tempos.TempoParado, modelo.Tempos.TempoTranslado);
}
