/*
 * Binds this report-configuration view's visual-tree lifetime to its presentation model: attaching
 * to the tree starts the model's run, and detaching finishes it, each after the base handler runs.
 */
using Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao
{
    public partial class ApresentacaoRelatorioMarcadorDeCovas : UserControl<ModeloApresentacaoConfiguracaoRelatorioMarcadorDeCovas, Void, Void>
    {
        public ApresentacaoRelatorioMarcadorDeCovas()
        {
            InitializeComponent();
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            // This runs on every attach, so a control that is removed and re-added starts the
            // model's run again.
            ModeloApresentacao.RunOnRunStarting();
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            ModeloApresentacao.RunOnRunFinishing();
        }
    }
}
