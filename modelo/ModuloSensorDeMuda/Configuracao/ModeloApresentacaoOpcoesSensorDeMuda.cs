namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

/// <summary>
/// Opções do sensor de muda: as abas trocam na própria tela
/// </summary>
public class ModeloApresentacaoOpcoesSensorDeMuda
{
}
