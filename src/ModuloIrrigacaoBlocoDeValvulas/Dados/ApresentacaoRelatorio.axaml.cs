/*
 * Code-behind for a report view control, whose layout comes from the paired axaml markup and is
 * built when the control is constructed.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Dados;

public partial class ApresentacaoRelatorio : Solribex.Apresentacao.Avalonia.Preview.UserControl<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Dados.ModeloApresentacaoRelatorioIrrigacaoBlocoDeValvulas, Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados.IdentidadeTrabalho, Void> {
    public ApresentacaoRelatorio() {
        // Without this call, the markup is never loaded and the control shows nothing.
        InitializeComponent();
    }
}
