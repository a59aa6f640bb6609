using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

/// <summary>
/// Parâmetros do marcador de covas que a tela de configuração edita e salva
/// </summary>
public partial class ParametrosMarcadorDeCovas : ObservableObject
{
    /// <summary>Distância teórica entre as covas: a cada tanto andado trabalhando, uma cova</summary>
    [ObservableProperty] private Metre distanciaEntreCovas = new(3);
    [ObservableProperty] private Metre larguraDoTrabalho = new(3);
    [ObservableProperty] private Metre distanciaGpsSensorEixoX;
    [ObservableProperty] private Metre distanciaGpsSensorEixoY;
}

public partial class DadosOperacaoMarcadorDeCovas : DadosOperacao
{
    /// <summary>Covas marcadas nesta operação, como o dispositivo as informa</summary>
    [ObservableProperty] private int covasMarcadas;
}

public record IndicadoresMarcadorDeCovas(Hectare? HectarePorHora, Hectare? AreaTrabalhada, int? QtdPontos,
    float? TempoProdutivo, float? TempoImprodutivo, float? TempoEmTranslado);

/// <summary>
/// A operação do marcador de covas: enquanto o implemento trabalha, manda o dispositivo marcar uma cova a cada
/// distância entre covas andada, e conta as covas que o dispositivo informa
/// </summary>
public class ModeloAplicacaoControladorSilviculturaMarcadorDeCovas : ModeloAplicacaoOperacao<DadosOperacaoMarcadorDeCovas>
{
    private readonly ConfiguracoesSalvas configuracoes;
    private double andadoDesdeACova;
    private int covasNoInicio;

    public ModeloAplicacaoControladorSilviculturaMarcadorDeCovas(MonitorDispositivos monitor, TimeProvider relogio,
        ConfiguracoesSalvas configuracoes) : base(monitor, relogio)
    {
        this.configuracoes = configuracoes;
        Parametros = configuracoes.Carregar<ParametrosMarcadorDeCovas>();
    }

    public ParametrosMarcadorDeCovas Parametros { get; }

    public IndicadoresMarcadorDeCovas Indicadores => new(new Hectare(Rendimento), new Hectare(DadosOperacao.AreaTrabalhada),
        DadosOperacao.CovasMarcadas, Tempos.TempoTrabalhado, Tempos.TempoParado, Tempos.TempoTranslado);

    protected override double LarguraDoTrabalho => Parametros.LarguraDoTrabalho.Value;

    private DispositivoMaquina? Dispositivo => Monitor.Sessao?.Dispositivo;

    public void SalvarParametros() => configuracoes.Salvar(Parametros);

    public override void IniciarOperacao()
    {
        base.IniciarOperacao();
        andadoDesdeACova = 0;
        covasNoInicio = Dispositivo?.Estado.CovasMarcadas ?? 0;
        DadosOperacao.CovasMarcadas = 0;
        Controlador.StatusControlador.Horario = Agora;
        OnPropertyChanged(nameof(Indicadores));
    }

    public override void Atualizar(IReadOnlyList<Leitura> novas, TimeSpan agora)
    {
        base.Atualizar(novas, agora);
        if (novas.Count > 0)
        {
            Controlador.StatusControlador.Horario = Agora;
            OnPropertyChanged(nameof(Indicadores));
        }
    }

    protected override void Trabalhar(Leitura de, Leitura ate, double distancia)
    {
        var espacamento = Parametros.DistanciaEntreCovas.Value;
        andadoDesdeACova += distancia;
        while (espacamento > 0 && andadoDesdeACova >= espacamento)
        {
            andadoDesdeACova -= espacamento;
            Dispositivo?.MarcarCova();
        }
        DadosOperacao.CovasMarcadas = (Dispositivo?.Estado.CovasMarcadas ?? covasNoInicio) - covasNoInicio;
    }
}
