namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

public class ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura
{
}
