/*
 * Refreshes the simulated sensor report from the application model whenever Atualizar runs. The
 * times in seconds, their percentages and the worked area are copied into separate observable
 * properties, while the list of counted seedlings grows incrementally. Each entry in modelo.Mudas
 * becomes one row carrying the fixed type text, its date and its time.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

/// <summary>Uma linha da lista de mudas do relatório</summary>
public record ItemMuda(string TipoAlarme, string DataOcorrencia, string HorarioOcorrencia);

/// <summary>
/// Relatório do sensor de muda simulado: tempos e seus percentuais, área e as mudas contadas; acompanha a operação
/// enquanto está à vista
/// </summary>
public partial class ModeloApresentacaoConfiguracaoRelatorioSensorDeMudaSimulado : ModeloApresentacaoRelatorio
{
    private const string TipoMuda = "Muda";

    private readonly ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo;
    private readonly SessaoDoDispositivo sessao;

    [ObservableProperty] private float? tempoTrabalhadoSegundos;
    [ObservableProperty] private float? tempoTransladoSegundos;
    [ObservableProperty] private float? tempoParadoSegundos;
    [ObservableProperty] private Percent? percentTempoTrabalhado;
    [ObservableProperty] private Percent? percentTempoTranslado;
    [ObservableProperty] private Percent? percentTempoParado;
    [ObservableProperty] private string? areaTrabalhada;

    public ModeloApresentacaoConfiguracaoRelatorioSensorDeMudaSimulado(ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo,
        SessaoDoDispositivo sessao) : base(modelo)
    {
        this.modelo = modelo;
        this.sessao = sessao;
    }

    /// <summary>
    /// This is read from the session on each access and raises no change notification.
    /// </summary>
    public string NomeTrabalho => sessao.Trabalho.Nome;

    public ObservableCollection<ItemMuda> ListagemMuda { get; } = new();

    protected override void Atualizar()
    {
        TempoTrabalhadoSegundos = modelo.Tempos.TempoTrabalhado;
        TempoTransladoSegundos = modelo.Tempos.TempoTranslado;
        TempoParadoSegundos = modelo.Tempos.TempoParado;
        PercentTempoTrabalhado = modelo.PercentualTrabalhado;
        PercentTempoTranslado = modelo.PercentualTranslado;
        PercentTempoParado = modelo.PercentualParado;
        AreaTrabalhada = $"{modelo.DadosOperacao.AreaTrabalhada:F2} ha";
        // The list is treated as append-only. If the model now holds fewer seedlings than the rows
        // shown, the rows are cleared and rebuilt from the start.
        if (modelo.Mudas.Count < ListagemMuda.Count)
        {
            ListagemMuda.Clear();
        }
        // Only entries beyond those already shown are added. For example, with 5 rows and 8
        // seedlings, Skip(5) adds the last 3. ToList takes a snapshot of them before ListagemMuda
        // changes.
        foreach (var muda in modelo.Mudas.Skip(ListagemMuda.Count).ToList())
        {
            ListagemMuda.Add(new ItemMuda(TipoMuda, muda.DataHora.ToString("dd/MM/yyyy"), muda.DataHora.ToString("HH:mm:ss")));
        }
    }
}
