/*
 * Text-based editor for the seedling sensor parameters. Each string property reads and writes the
 * shared ParametrosEditavel object, converting between text and Metre through Texto and Metros.
 * Changes go into the application model's object at once and are persisted only when ComandoSalvar
 * runs SalvarParametros.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

/// <summary>
/// Configuração do sensor de muda simulado em texto: largura de trabalho e distâncias do GPS ao sensor;
/// um texto vazio ou que não é número vale 0
/// </summary>
public class ModeloApresentacaoConfiguracaoSensorDeMudaSimulado
{
    private readonly ParametrosSensorDeMuda parametros;

    public ModeloApresentacaoConfiguracaoSensorDeMudaSimulado(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
    {
        parametros = modeloAplicacao.ParametrosEditavel;
        ComandoSalvar = new RelayCommand(modeloAplicacao.SalvarParametros);
    }

    public string? LarguraDoTrabalho
    {
        get => Texto(parametros.LarguraDoTrabalho);
        set => parametros.LarguraDoTrabalho = Metros(value);
    }

    public string? DistanciaEixoX
    {
        get => Texto(parametros.DistanciaGpsSensorEixoX);
        set => parametros.DistanciaGpsSensorEixoX = Metros(value);
    }

    public string? DistanciaEixoY
    {
        get => Texto(parametros.DistanciaGpsSensorEixoY);
        set => parametros.DistanciaGpsSensorEixoY = Metros(value);
    }

    public IRelayCommand ComandoSalvar { get; }

    private static string Texto(Metre metre) => $"{metre.Value}";

    /// <summary>
    /// TryParse follows the current culture's number format. A failed parse sets the parameter to 0
    /// m rather than keeping the previous value.
    /// </summary>
    private static Metre Metros(string? texto) => new(double.TryParse(texto, out var valor) ? valor : 0);
}
