/*
 * Builds the irrigation report for the settings tabs from the application model and the device
 * session. Each update replaces the report record, copies the three time percentages and rebuilds
 * the alarm list. The update overrides a hook of the base report class, so that class decides when
 * it runs.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// The times are nullable values passed through from the model's time totals, while the area
/// arrives already formatted as text.
/// </summary>
public record DadosRelatorioIrrigacaoBlocoDeValvulas(float? TempoTrabalhado, float? TempoTranslado, float? TempoParado, string AreaTrabalhada);

public record RelatorioIrrigacaoBlocoDeValvulas(IdentidadeTrabalho Trabalho, DadosRelatorioIrrigacaoBlocoDeValvulas Dados);

/// <summary>
/// Relatório da irrigação: tempos e seus percentuais, área e alarmes; acompanha a operação enquanto está à vista
/// </summary>
public partial class ModeloApresentacaoConfiguracaoRelatorioIrrigacaoBlocoDeValvulas : ModeloApresentacaoRelatorio
{
    private readonly ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo;
    private readonly SessaoDoDispositivo sessao;

    [ObservableProperty] private RelatorioIrrigacaoBlocoDeValvulas? relatorio;
    [ObservableProperty] private Percent? percentualTrabalhado;
    [ObservableProperty] private Percent? percentualTranslado;
    [ObservableProperty] private Percent? percentualParado;

    public ModeloApresentacaoConfiguracaoRelatorioIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modelo,
        SessaoDoDispositivo sessao) : base(modelo)
    {
        this.modelo = modelo;
        this.sessao = sessao;
    }

    public ObservableCollection<ItemAlarme> Alarmes { get; } = new();

    /// <summary>
    /// A new record is assigned on every call, so the generated property raises a change even when
    /// the values are the same. The area uses two decimals and the current culture's separator, so
    /// 3.456 becomes "3.46 ha" under a dot culture.
    /// </summary>
    protected override void Atualizar()
    {
        Relatorio = new RelatorioIrrigacaoBlocoDeValvulas(sessao.Trabalho, new DadosRelatorioIrrigacaoBlocoDeValvulas(modelo.Tempos.TempoTrabalhado,
            modelo.Tempos.TempoTranslado, modelo.Tempos.TempoParado, $"{modelo.DadosOperacao.AreaTrabalhada:F2} ha"));
        PercentualTrabalhado = modelo.PercentualTrabalhado;
        PercentualTranslado = modelo.PercentualTranslado;
        PercentualParado = modelo.PercentualParado;
        // The list is cleared and refilled rather than merged, so alarms no longer in the model
        // disappear. Each alarm yields one row with its description, a day/month/four-digit-year
        // date and a 24-hour time with seconds.
        Alarmes.Clear();
        foreach (var alarme in modelo.Alarmes)
        {
            Alarmes.Add(new ItemAlarme(alarme.Identidade.IdentidadeAlarme.Descricao,
                alarme.DataOcorrencia.ToString("dd/MM/yyyy"), alarme.DataOcorrencia.ToString("HH:mm:ss")));
        }
    }
}
