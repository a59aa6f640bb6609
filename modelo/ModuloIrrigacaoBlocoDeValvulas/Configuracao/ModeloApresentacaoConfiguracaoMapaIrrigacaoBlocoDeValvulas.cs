namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// Mapa do trabalho da irrigação: os pontos do monitor
/// </summary>
public class ModeloApresentacaoConfiguracaoMapaIrrigacaoBlocoDeValvulas : ModeloApresentacaoAba
{
}
