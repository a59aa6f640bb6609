/*
 * A user control bound to the sensor report configuration view-model, with its other two type
 * arguments set to Void, that ties the model's run to the control's presence in the visual tree.
 */
#pragma warning disable 1591
using System;


using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao {
  public partial class ApresentacaoRelatorioSensorDeMuda : UserControl<ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda,Void,Void>{
		
		public ApresentacaoRelatorioSensorDeMuda() {
			InitializeComponent(true);
		}

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e) {
      base.OnAttachedToVisualTree(e);
      // Runs after the base handler on every attach, so the model's run starts only once the
      // control is in the visual tree.
      ModeloApresentacao.RunOnRunStarting();
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e) {
      base.OnDetachedFromVisualTree(e);
      // Pairs with the start call on attach, so every detach finishes the run, and attaching again
      // starts a new one.
      ModeloApresentacao.RunOnRunFinishing();
		}

  }

}
