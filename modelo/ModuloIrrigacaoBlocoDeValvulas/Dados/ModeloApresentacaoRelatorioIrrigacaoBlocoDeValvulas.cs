using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Dados;

/// <summary>
/// O relatório de um trabalho da irrigação (tempos em segundos, área em ha, distância em km, rendimentos em ha/h)
/// </summary>
public record RelatorioTrabalhoIrrigacaoBlocoDeValvulas(float? TempoTrabalhado, float? TempoEmTranslado, float? TempoParado,
    float? AreaTrabalhada, float? Rendimento, float? DistanciaTrabalhada, float? QuantidadeAcionamentosIrrigacao,
    float? LitrosGastosIrrigacao, float? HectaresPorHora, float? QuantidadePontos);

/// <summary>
/// Relatório do trabalho recebido (Informações › Relatório), tirado da operação da irrigação ao ser mostrado.
/// O rendimento é por hora de operação; os hectares por hora, por hora trabalhada; os pontos são as plantas irrigadas
/// </summary>
public partial class ModeloApresentacaoRelatorioIrrigacaoBlocoDeValvulas : ObservableObject, IModeloApresentacao
{
    private readonly ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo;

    [ObservableProperty] private RelatorioTrabalhoIrrigacaoBlocoDeValvulas? relatorio;
    [ObservableProperty] private string? porcentagemTrabalhado;
    [ObservableProperty] private string? porcentagemEmTranslado;
    [ObservableProperty] private string? porcentagemParado;

    public ModeloApresentacaoRelatorioIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo,
        INavegador navegador)
    {
        this.modelo = modelo;
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public IRelayCommand ComandoVoltar { get; }

    public void AoNavegar(object? parametro)
    {
        var dados = modelo.DadosOperacao;
        var horasTrabalhadas = dados.TempoTrabalhado.GetValueOrDefault() / 3600;
        Relatorio = new RelatorioTrabalhoIrrigacaoBlocoDeValvulas(dados.TempoTrabalhado, dados.TempoTranslado, dados.TempoParado,
            (float)dados.AreaTrabalhada, (float)modelo.Rendimento, (float)(modelo.DistanciaTrabalhada / 1000),
            modelo.QuantidadeAcionamentos, (float)dados.LitrosGastos,
            horasTrabalhadas > 0 ? (float)(dados.AreaTrabalhada / horasTrabalhadas) : 0, dados.PlantasIrrigadas);
        PorcentagemTrabalhado = Texto(modelo.PercentualTrabalhado);
        PorcentagemEmTranslado = Texto(modelo.PercentualTranslado);
        PorcentagemParado = Texto(modelo.PercentualParado);
    }

    private static string Texto(Percent percentual) => float.Round(percentual.Value, 2).ToString(CultureInfo.InvariantCulture) + "%";
}
