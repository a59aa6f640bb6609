/*
 * Gives the hole marker's operation screen the application model, for the controller indicators,
 * and an operation summary built from that model once, when the screen is created.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

/// <summary>
/// Operação do marcador de covas: os indicadores do controlador e o resumo da operação
/// </summary>
public class ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas
{
    public ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas(ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modeloAplicacao)
    {
        ModeloAplicacaoControladorSilviculturaMarcadorDeCovas = modeloAplicacao;
        ConfiguracaoOperacao = new ResumoOperacaoMarcadorDeCovas(modeloAplicacao);
    }

    /// <summary>
    /// The model is exposed under its own type name so the view can bind to the model's members
    /// directly.
    /// </summary>
    public ModeloAplicacaoControladorSilviculturaMarcadorDeCovas ModeloAplicacaoControladorSilviculturaMarcadorDeCovas { get; }

    public ResumoOperacaoMarcadorDeCovas ConfiguracaoOperacao { get; }
}
