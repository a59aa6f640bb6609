#pragma warning disable 1591
using System;

using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao {
  public partial class ApresentacaoRelatorioSensorDeMuda : UserControl<ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda,Void,Void>{
		
		public ApresentacaoRelatorioSensorDeMuda() {
			InitializeComponent(true);
		}

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e) {
      base.OnAttachedToVisualTree(e);
      ModeloApresentacao.RunOnRunStarting();
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e) {
      base.OnDetachedFromVisualTree(e);
      ModeloApresentacao.RunOnRunFinishing();
		}

  }

}
