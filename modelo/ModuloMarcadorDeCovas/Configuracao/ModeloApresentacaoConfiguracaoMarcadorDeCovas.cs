/*
 * Binds the hole marker's settings to the parameters object taken from the application model at
 * construction. The distance between holes, the working width and the two GPS offsets are read and
 * written straight through. Edits change that shared object at once. Save asks the model to
 * persist them, while Back only navigates and leaves unsaved edits in memory.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

/// <summary>
/// Configuração do marcador de covas: distância entre as covas, largura de trabalho e distâncias do GPS ao marcador
/// </summary>
public class ModeloApresentacaoConfiguracaoMarcadorDeCovas : ModeloApresentacaoAba
{
    private readonly ParametrosMarcadorDeCovas parametros;

    public ModeloApresentacaoConfiguracaoMarcadorDeCovas(ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modeloAplicacao,
        INavegador navegador)
    {
        // The object is captured once here, so if the model later exposes a different object, this
        // screen keeps editing the earlier one.
        parametros = modeloAplicacao.Parametros;
        VCommandButtonSave = new RelayCommand(modeloAplicacao.SalvarParametros);
        VCommandButtonBack = new RelayCommand(() => navegador.Voltar());
    }

    public Metre VTheoreticalDistance
    {
        get => parametros.DistanciaEntreCovas;
        set => parametros.DistanciaEntreCovas = value;
    }

    public Metre VWidthWork
    {
        get => parametros.LarguraDoTrabalho;
        set => parametros.LarguraDoTrabalho = value;
    }

    public Metre VDistanceGpsToSensorEixoX
    {
        get => parametros.DistanciaGpsSensorEixoX;
        set => parametros.DistanciaGpsSensorEixoX = value;
    }

    public Metre VDistanceGpsToSensorEixoY
    {
        get => parametros.DistanciaGpsSensorEixoY;
        set => parametros.DistanciaGpsSensorEixoY = value;
    }

    public IRelayCommand VCommandButtonSave { get; }

    public IRelayCommand VCommandButtonBack { get; }
}
