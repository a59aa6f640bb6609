namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;

/// <summary>
/// Opções do marcador de covas: as abas trocam na própria tela
/// </summary>
public class ModeloApresentacaoConfiguracaoOpcaoMarcadorDeCovas
{
}
