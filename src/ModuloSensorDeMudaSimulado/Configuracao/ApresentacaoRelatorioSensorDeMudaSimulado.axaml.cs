/*
 * Avalonia user control that ties its presentation model's run to the visual tree, starting it on
 * attach and finishing it on detach.
 */
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;

public partial class ApresentacaoRelatorioSensorDeMudaSimulado : UserControl<ModeloApresentacaoConfiguracaoRelatorioSensorDeMudaSimulado, Void, Void>
{
    public ApresentacaoRelatorioSensorDeMudaSimulado() => this.InitializeComponent();
    
    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        // The base handler runs first, and every re-attach starts the run again.
        this.ModeloApresentacao.RunOnRunStarting();
    }
    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        // Pairs with the start call above, so each attach is matched by a finish.
        this.ModeloApresentacao.RunOnRunFinishing();
    }
}
