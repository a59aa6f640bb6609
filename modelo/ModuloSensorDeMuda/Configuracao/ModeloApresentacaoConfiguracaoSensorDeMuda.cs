/*
 * Exposes the sensor's working width and GPS-to-sensor distances as pass-through properties over
 * the application model's ParametrosEditavel object, so edits in the view change that object
 * directly. Nothing is persisted until ComandoSalvar runs SalvarParametros. ComandoVoltar only
 * navigates back and leaves unsaved edits in the object.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

/// <summary>
/// Configuração do sensor de muda: largura de trabalho e distâncias do GPS ao sensor
/// </summary>
public class ModeloApresentacaoConfiguracaoSensorDeMuda : ModeloApresentacaoAba
{
    private readonly ParametrosSensorDeMuda parametros;

    public ModeloApresentacaoConfiguracaoSensorDeMuda(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao,
        INavegador navegador)
    {
        // The object is captured once. The properties below read and write it without raising
        // change notifications of their own.
        parametros = modeloAplicacao.ParametrosEditavel;
        ComandoSalvar = new RelayCommand(modeloAplicacao.SalvarParametros);
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public Metre LarguraDoTrabalho
    {
        get => parametros.LarguraDoTrabalho;
        set => parametros.LarguraDoTrabalho = value;
    }

    public Metre DistanciaGpsSensorEixoX
    {
        get => parametros.DistanciaGpsSensorEixoX;
        set => parametros.DistanciaGpsSensorEixoX = value;
    }

    public Metre DistanciaGpsSensorEixoY
    {
        get => parametros.DistanciaGpsSensorEixoY;
        set => parametros.DistanciaGpsSensorEixoY = value;
    }

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }
}
