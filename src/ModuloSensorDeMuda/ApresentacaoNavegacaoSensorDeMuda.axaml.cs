/*
 * Navigation overlay for the SensorDeMuda module. It passes button and tap input to the
 * presentation model, to the map component, and to the host through ShowScreenAction, and it keeps
 * five expandable frames in step. On load it creates a bottom-right notification manager for the
 * window and subscribes to the model's alarm event, so a GPS-signal-loss alarm shows as a toast.
 * The zoom, perspective and navigation handlers end by restarting the model's menu-hiding
 * stopwatch.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;
using Avalonia.Input;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda;

public partial class ApresentacaoNavegacaoSensorDeMuda : UserControl<ModuloApresentacaoNavegacaoSensorDeMuda, Void, Void>
{
    /// <summary>
    /// Null until OnLoaded runs, so ShowPopupAlarme uses ?. and an alarm that arrives before load
    /// shows nothing.
    /// </summary>
    private VWindowNotificationManager manager;
    public ApresentacaoNavegacaoSensorDeMuda()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// Raised with the requested screen. Switching screens is left to the subscriber; with no
    /// subscriber, a tap only collapses the expander.
    /// </summary>
    public event Action<TelasSensorDeMuda> ShowScreenAction;
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        var topLevel = TopLevel.GetTopLevel(this);
        // Built from the control's top level, so it must wait until the control is attached to a
        // window, which is why it is created here rather than in the constructor.
        manager = new VWindowNotificationManager(topLevel)
        {
            Position = VNotificationPosition.BottomRight,
            MaxItems = 1,
            Margin = Thickness.Parse("100")
        };
        // Removing the handler before adding it keeps one subscription even if OnLoaded runs more
        // than once, so one alarm never produces duplicate toasts.
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.ShowPopupAlarme -= ShowPopupAlarme;
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.ShowPopupAlarme += ShowPopupAlarme;
    }

    /// <summary>
    /// Copies this frame's new expanded state to the other four so all five open or close together.
    /// The sender is skipped because it already holds that state.
    /// </summary>
    private void Frame1_OnFrameAnimatedAction(bool obj)
    {
        Frame2.IsExpanded = obj;
        Frame3.IsExpanded = obj;
        Frame4.IsExpanded = obj;
        Frame5.IsExpanded = obj;
    }
    private void Frame2_OnFrameAnimatedAction(bool obj)
    {
        Frame1.IsExpanded = obj;
        Frame3.IsExpanded = obj;
        Frame4.IsExpanded = obj;
        Frame5.IsExpanded = obj;
    }
    private void Frame3_OnFrameAnimatedAction(bool obj)
    {
        Frame1.IsExpanded = obj;
        Frame2.IsExpanded = obj;
        Frame4.IsExpanded = obj;
        Frame5.IsExpanded = obj;
    }
    private void Frame4_OnFrameAnimatedAction(bool obj)
    {
        Frame1.IsExpanded = obj;
        Frame2.IsExpanded = obj;
        Frame3.IsExpanded = obj;
        Frame5.IsExpanded = obj;
    }
    private void Frame5_OnFrameAnimatedAction(bool obj)
    {
        Frame1.IsExpanded = obj;
        Frame2.IsExpanded = obj;
        Frame3.IsExpanded = obj;
        Frame4.IsExpanded = obj;
    }

    private void Perspectiva_OnClick(object sender, RoutedEventArgs e)
    {
        // Flips perspective mode by passing the negation of its current value.
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.SetPerspectiveMode(!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode);
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void ZoomIn_OnClick(object sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void ZoomOut_OnClick(object sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void BotaoNavigationMode_OnClick(object sender, RoutedEventArgs e)
    {
        // Navigation mode can only be toggled while perspective mode is off. The stopwatch
        // restarts in either case.
        if (!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode)
        {
            ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.SetNavigationMode(!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.NavigationMode);
        }

        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }
    private void Configuracao_OnTapped(object sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSensorDeMuda.TelaApresentacaoConfiguracaoSensorDeMuda);
        ExpanderSupEsquerdo.IsExpanded = false;
    }
    
    private void VoltarButton_OnTapped(object sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSensorDeMuda.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }


    private void ShowPopupAlarme(Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme.ApontamentoAlarmeAlterada<Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Sensores.SensoresSilvicultura> alarmesSilvicultura)
    {
        // Only the GPS-signal-loss alarm identity produces a toast; other alarms are ignored here.
        if (alarmesSilvicultura.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeSilvicultura.PerdaSinalGPS)
        {
            // Dispatcher.Invoke runs the toast on the UI thread and blocks the thread that raised
            // the event until it finishes.
            Avalonia.Threading.Dispatcher.UIThread.Invoke(() =>
            {
                // A case-insensitive parse of "Error" gives NotificationType.Error. The else
                // branch uses the notification's default type.
                if (Enum.TryParse ( "Error", true, out NotificationType notificationType ) )
                {
                    manager?.Show(new Avalonia.Controls.Notifications.Notification("Perdida Sinhal GPS!", "Perdida Sinhal GPS.",notificationType));
                }
                else
                {
                    manager?.Show(new Avalonia.Controls.Notifications.Notification("Perdida Sinhal GPS!", "Perdida Sinhal GPS."));
                }
                
            });
        }
    }

    /// <summary>
    /// Inverts each frame on its own, so frames that are out of step stay out of step instead of
    /// being aligned.
    /// </summary>
    private void Frame_OnTapped(object? sender, TappedEventArgs e)
    {
        Frame1.IsExpanded = !Frame1.IsExpanded;
        Frame2.IsExpanded = !Frame2.IsExpanded;
        Frame3.IsExpanded = !Frame3.IsExpanded;
        Frame4.IsExpanded = !Frame4.IsExpanded;
        Frame5.IsExpanded = !Frame5.IsExpanded;
        
    }
}
