/*
 * Avalonia user control tied to a presentation model. Its start and finish calls bracket the time
 * the control spends in the visual tree, and each attach is paired with a detach.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

public partial class ApresentacaoRelatorioIrrigacaoBlocoDeValvulas : UserControl<ModeloApresentacaoConfiguracaoRelatorioIrrigacaoBlocoDeValvulas, Void, Void>
{
    public ApresentacaoRelatorioIrrigacaoBlocoDeValvulas()
    {
        InitializeComponent();
    }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        // The model starts only after the base attach handling has run.
        ModeloApresentacao.RunOnRunStarting();
    }
    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        // Called on every detach, so re-attaching runs the start call again.
        ModeloApresentacao.RunOnRunFinishing();
    }
}
