/*
 * Builds the sensor report from the application model each time Atualizar runs. It copies the job
 * identity from the session, the worked, transit and stopped seconds, their percentages, the
 * worked area as text, and the alarm list. The report records are immutable snapshots, so each
 * refresh replaces Relatorio whole and raises a single change notification for it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

public record ResumoRelatorioSensorDeMuda(float? SegundosTrabalhados, float? SegundosEmTranslado, float? SegundosParado, string AreaTrabalhada);

public record RelatorioSensorDeMuda(IdentidadeTrabalho Trabalho, ResumoRelatorioSensorDeMuda Resumo);

public record ItemAlarme(string Tipo, string Data, string Horario);

/// <summary>
/// Relatório do sensor de muda: tempos e seus percentuais, área e alarmes; acompanha a operação enquanto está à vista
/// </summary>
public partial class ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda : ModeloApresentacaoRelatorio
{
    private readonly ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo;
    private readonly SessaoDoDispositivo sessao;

    [ObservableProperty] private RelatorioSensorDeMuda? relatorio;
    [ObservableProperty] private Percent? percentualTrabalhado;
    [ObservableProperty] private Percent? percentualEmTranslado;
    [ObservableProperty] private Percent? percentualParado;

    public ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda(ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo,
        SessaoDoDispositivo sessao) : base(modelo)
    {
        this.modelo = modelo;
        this.sessao = sessao;
    }

    public ObservableCollection<ItemAlarme> Alarmes { get; } = new();

    protected override void Atualizar()
    {
        // The worked area is formatted with two decimals and a hectare suffix, so 3.456 becomes
        // "3.46 ha"; the decimal separator follows the current culture.
        Relatorio = new RelatorioSensorDeMuda(sessao.Trabalho, new ResumoRelatorioSensorDeMuda(modelo.Tempos.TempoTrabalhado,
            modelo.Tempos.TempoTranslado, modelo.Tempos.TempoParado, $"{modelo.DadosOperacao.AreaTrabalhada:F2} ha"));
        PercentualTrabalhado = modelo.PercentualTrabalhado;
        PercentualEmTranslado = modelo.PercentualTranslado;
        PercentualParado = modelo.PercentualParado;
        // The alarm rows are cleared and rebuilt in full on every refresh, so alarms no longer in
        // the model disappear and the order follows modelo.Alarmes.
        Alarmes.Clear();
        foreach (var alarme in modelo.Alarmes)
        {
            // Date and time go into two separate columns, both taken from the same DataOcorrencia.
            Alarmes.Add(new ItemAlarme(alarme.Identidade.IdentidadeAlarme.Descricao,
                alarme.DataOcorrencia.ToString("dd/MM/yyyy"), alarme.DataOcorrencia.ToString("HH:mm:ss")));
        }
    }
}
