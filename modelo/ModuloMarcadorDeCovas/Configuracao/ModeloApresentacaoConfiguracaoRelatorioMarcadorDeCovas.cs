/*
 * Fills the hole marker report from the application model and the device session: the job name,
 * the three times and their percentages, the worked area as text, and the alarm list. The same
 * update runs through the base report class's override hook and, on demand, through the load
 * command.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

/// <summary>
/// Each row holds the alarm's description, its day/month/four-digit-year date and its 24-hour time
/// with seconds.
/// </summary>
public record ItemAlarmeMarcadorDeCovas(string TipoAlarme, string DataOcurrenciaAlarmeCompleta, string DataOcurrenciaAlarmeHora);

/// <summary>
/// Relatório do marcador de covas: trabalho, tempos e seus percentuais, área e alarmes; carregado ao abrir e
/// acompanhando a operação enquanto está à vista
/// </summary>
public partial class ModeloApresentacaoConfiguracaoRelatorioMarcadorDeCovas : ModeloApresentacaoRelatorio
{
    private readonly ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modelo;
    private readonly SessaoDoDispositivo sessao;

    [ObservableProperty] private string nomeTrabalho = string.Empty;
    [ObservableProperty] private float? tempoTrabalhadoHoraFormatado;
    [ObservableProperty] private float? tempoTransladoHoraFormatado;
    [ObservableProperty] private float? tempoParadoHoraFormatado;
    [ObservableProperty] private Percent? percentualTempoTrabalhado;
    [ObservableProperty] private Percent? percentualTempoTranslado;
    [ObservableProperty] private Percent? percentualTempoParado;
    [ObservableProperty] private string areaTrabalhada = string.Empty;

    public ModeloApresentacaoConfiguracaoRelatorioMarcadorDeCovas(ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modelo,
        SessaoDoDispositivo sessao) : base(modelo)
    {
        this.modelo = modelo;
        this.sessao = sessao;
        // The command calls the same update as the base hook, so a manual load and an automatic
        // refresh produce identical state.
        ComandoCarregar = new RelayCommand(Atualizar);
    }

    public ObservableCollection<ItemAlarmeMarcadorDeCovas> ListaAlarmesModeloApresentacao { get; } = new();

    public IRelayCommand ComandoCarregar { get; }

    protected override void Atualizar()
    {
        NomeTrabalho = sessao.Trabalho.Nome;
        // These fields receive the model's nullable time values as they are, with no formatting
        // applied here.
        TempoTrabalhadoHoraFormatado = modelo.Tempos.TempoTrabalhado;
        TempoTransladoHoraFormatado = modelo.Tempos.TempoTranslado;
        TempoParadoHoraFormatado = modelo.Tempos.TempoParado;
        PercentualTempoTrabalhado = modelo.PercentualTrabalhado;
        PercentualTempoTranslado = modelo.PercentualTranslado;
        PercentualTempoParado = modelo.PercentualParado;
        // The area uses two decimals in the current culture, so 3.456 shows as "3.46 ha" under a
        // culture with a dot separator.
        AreaTrabalhada = $"{modelo.DadosOperacao.AreaTrabalhada:F2} ha";
        // The list is cleared and rebuilt in the model's order on each update, so the rows match
        // the model's alarms at the time of the update.
        ListaAlarmesModeloApresentacao.Clear();
        foreach (var alarme in modelo.Alarmes)
        {
            ListaAlarmesModeloApresentacao.Add(new ItemAlarmeMarcadorDeCovas(alarme.Identidade.IdentidadeAlarme.Descricao,
                alarme.DataOcorrencia.ToString("dd/MM/yyyy"), alarme.DataOcorrencia.ToString("HH:mm:ss")));
        }
    }
}
