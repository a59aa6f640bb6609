using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

/// <summary>
/// Tela de módulo sem implemento em uso: acompanha a máquina com a operação do sensor de muda
/// </summary>
public class ModeloApresentacaoConfiguracaoSilviculturaNenhum : ModeloApresentacaoConfiguracaoSilvicultura
{
    public ModeloApresentacaoConfiguracaoSilviculturaNenhum(MonitorDispositivos monitorDispositivos, INavegador navegador,
        ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao)
        : base(monitorDispositivos, navegador, modeloAplicacao)
    {
    }

    public override void AoNavegar(object? parametro)
    {
        if (ModeloAplicacaoControladorSilvicultura.Controlador is null)
        {
            ComandoInicializar.Execute(null);
        }
        base.AoNavegar(parametro);
    }
}
