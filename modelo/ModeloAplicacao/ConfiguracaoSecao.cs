namespace Solribex.Maquina.Controladores.ModeloAplicacao;

/// <summary>
/// Configuração de uma seção do implemento: ligada ou desligada
/// </summary>
public class ConfiguracaoSecao
{
    public bool Status { get; set; }
}
