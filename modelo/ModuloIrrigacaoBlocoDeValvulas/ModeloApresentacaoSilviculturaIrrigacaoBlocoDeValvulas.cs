using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;

/// <summary>
/// Tela de módulo da irrigação com bloco de válvulas
/// </summary>
public class ModeloApresentacaoSilviculturaIrrigacaoBlocoDeValvulas : ModeloApresentacaoConfiguracaoSilvicultura
{
    public ModeloApresentacaoSilviculturaIrrigacaoBlocoDeValvulas(MonitorDispositivos monitorDispositivos, INavegador navegador,
        ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao)
        : base(monitorDispositivos, navegador, modeloAplicacao)
    {
    }
}

/// <summary>
/// Opções da irrigação: as abas trocam na própria tela
/// </summary>
public class ModeloApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas
{
}
