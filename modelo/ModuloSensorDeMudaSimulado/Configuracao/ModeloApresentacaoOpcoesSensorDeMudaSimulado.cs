namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

/// <summary>
/// Opções do sensor de muda simulado: as abas trocam na própria tela
/// </summary>
public class ModeloApresentacaoOpcoesSensorDeMudaSimulado
{
}
