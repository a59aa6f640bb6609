/*
 * Hosts a navigation view that toggles the map perspective, zooms the map component, and shows a
 * centered popup when a GPS signal-loss alarm arrives. The constructor subscribes to the
 * presentation model's alarm event. The notification manager is created only in OnLoaded, once a
 * top-level window exists, so an alarm raised before that is silently skipped by the
 * null-conditional calls. Alarm handling is marshalled onto the UI thread before anything is
 * shown.
 */
#region

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloNenhum;

#endregion

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloNenhum;

public partial class ApresentacaoNavegacaoNenhum : UserControl<
    ModuloApresentacaoNavegacaoNenhum>
{
    private VWindowNotificationManager manager;

    #region Constructors

    public ApresentacaoNavegacaoNenhum()
    {
        InitializeComponent();

        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.ShowPopupAlarme +=
            ShowPopupAlarme;
    }

    #endregion

    #region Event Handlers

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        var window = TopLevel.GetTopLevel(this);

        // Shows one item at a time, centered, with a uniform 100-unit margin on every side.
        manager = new VWindowNotificationManager(window)
        {
            MaxItems = 1,
            Position = VNotificationPosition.Center,
            Margin = Thickness.Parse("100")
        };
    }

    private void Perspectiva_OnClick(object? sender, RoutedEventArgs e)
    {
        // Flips the mode by passing back the negation of the model's current value.
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.SetPerspectiveMode(
            !ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode);
    }

    private void ZoomIn_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void ZoomOut_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    #endregion

    private void ShowPopupAlarme(
        ApontamentoAlarmeAlterada<SensoresSilvicultura> alarmesSilvicultura)
    {
        // Only the GPS signal-loss alarm identity produces a popup; every other alarm change is
        // ignored here.
        if (alarmesSilvicultura.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
            FabricaIdentidadeAlarmeSilvicultura.PerdaSinalGPS)
        {
            // Invoke runs the delegate on the UI thread and blocks the raising thread until the
            // popup call has finished.
            Dispatcher.UIThread.Invoke(() =>
            {
                // Parsing the name "Error" gives NotificationType.Error; if parsing fails, the
                // notification falls back to the constructor's default type.
                if (Enum.TryParse("Error", out NotificationType notificationType))
                    manager?.Show(new Notification("Perdida Sinhal GPS!",
                        "Perdida Sinhal GPS.", notificationType));
                else
                    manager?.Show(new Notification("Perdida Sinhal GPS!",
                        "Perdida Sinhal GPS."));
            });
        }
    }
}
