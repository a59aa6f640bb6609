namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

public class ModeloApresentacaoConfiguracaoSilviculturaNenhum
{
}
