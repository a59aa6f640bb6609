namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

/// <summary>
/// O controlador que a tela de módulo acompanha; nulo até a operação ser inicializada
/// </summary>
public class ModeloAplicacaoControladorSilvicultura
{
    public ControladorSilvicultura? Controlador { get; set; }
}
