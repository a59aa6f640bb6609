/*
 * Exposes the seedling sensor's working width and GPS-to-sensor X and Y distances as Metre
 * properties that read and write the application model's ParametrosEditavel object directly. Edits
 * take effect in that object at once, and ComandoSalvar persists them through SalvarParametros.
 * The application model itself is also exposed for view bindings beyond these properties.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;

/// <summary>
/// Configuração do sensor de muda simulado: distância entre as mudas da simulação, largura de trabalho e
/// distâncias do GPS ao sensor
/// </summary>
public class ModeloApresentacaoConfiguracaoSensorDeMudaSimulado : ModeloApresentacaoAba
{
    private readonly ParametrosSensorDeMuda parametros;

    public ModeloApresentacaoConfiguracaoSensorDeMudaSimulado(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
    {
        ModeloAplicacaoControladorSilviculturaSensorDeMuda = modeloAplicacao;
        // The object is captured once. The properties below forward to it without raising change
        // notifications.
        parametros = modeloAplicacao.ParametrosEditavel;
        ComandoSalvar = new RelayCommand(modeloAplicacao.SalvarParametros);
    }

    public ModeloAplicacaoControladorSilviculturaSensorDeMuda ModeloAplicacaoControladorSilviculturaSensorDeMuda { get; }

    public Metre LarguraDoTrabalho
    {
        get => parametros.LarguraDoTrabalho;
        set => parametros.LarguraDoTrabalho = value;
    }

    public Metre MetreGpsAteOSensorX
    {
        get => parametros.DistanciaGpsSensorEixoX;
        set => parametros.DistanciaGpsSensorEixoX = value;
    }

    public Metre MetreGpsAteOSensorY
    {
        get => parametros.DistanciaGpsSensorEixoY;
        set => parametros.DistanciaGpsSensorEixoY = value;
    }

    public IRelayCommand ComandoSalvar { get; }
}
