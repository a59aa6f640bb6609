namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

/// <summary>
/// Mapa do trabalho do sensor de muda: os pontos do monitor
/// </summary>
public class ModeloApresentacaoConfiguracaoMapaSensorDeMuda : ModeloApresentacaoAba
{
}
