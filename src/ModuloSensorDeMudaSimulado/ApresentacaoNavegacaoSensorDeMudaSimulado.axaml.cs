/*
 * Avalonia user control that turns taps and clicks on the simulated seedling-sensor navigation
 * overlay into calls on its presentation model. The camera buttons for perspective, zoom and
 * navigation mode act on the map or on the controller model, then restart the model's menu-hide
 * stopwatch. The menu taps raise ShowScreenAction so that a host can switch screens, then collapse
 * the top-left expander. On load, the control builds a notification manager on its top-level
 * window and subscribes to the controller's alarm popup event. That event shows a centered popup
 * only for the GPS-signal-loss alarm.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Sensores;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Avalonia.Controls.Notifications;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloSilvicultura.Alarmes;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;

///ModuloApresentacao de NavegacaoSensorSilvicultura
public partial class ApresentacaoNavegacaoSensorDeMudaSimulado : UserControl<ModuloApresentacaoNavegacaoSensorDeMudaSimulado, Void, Void>
{
    /// <summary>
    /// Raised with the screen to show. The control does not switch screens itself, so nothing
    /// happens unless a listener is attached.
    /// </summary>
    public event Action<TelasSensorDeMudaSimulado>? ShowScreenAction;

    
    /// <summary>
    /// Created in OnLoaded. Before the control loads it is null, and the null-conditional call in
    /// the alarm handler then shows nothing.
    /// </summary>
    private VWindowNotificationManager? manager;

    public ApresentacaoNavegacaoSensorDeMudaSimulado()
    {
        InitializeComponent();
    }
    
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        var top = TopLevel.GetTopLevel(this);
        
        // With MaxItems set to 1, at most one notification is on screen at a time.
        manager = new VWindowNotificationManager(top)
        {
            MaxItems = 1, Position = VNotificationPosition.MiddleCenter, Margin = Thickness.Parse("100")
        };

        // Removing the handler before adding it keeps a single subscription if OnLoaded runs more
        // than once, for example when the control is reattached. Each alarm therefore shows one
        // popup, not one per load.
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.ShowPopupAlarme -= ShowPopupAlarme;
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.ShowPopupAlarme += ShowPopupAlarme;
    }

    private void Frame1_OnFrameAnimatedAction(bool obj)
    {
    }

    private void Frame2_OnFrameAnimatedAction(bool obj)
    {
    }

    private void Frame3_OnFrameAnimatedAction(bool obj)
    {
    }

    private void Frame4_OnFrameAnimatedAction(bool obj)
    {
    }

    private void Frame5_OnFrameAnimatedAction(bool obj)
    {
    }
    
    
    private void Perspectiva_OnClick(object? sender, RoutedEventArgs e)
    {
        ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.SetPerspectiveMode(!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode);
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void ZoomIn_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void ZoomOut_OnClick(object? sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }
    
    private void BotaoNavigationMode_OnClick(object? sender, RoutedEventArgs e)
    {
        // In perspective mode the navigation toggle is ignored, but the stopwatch is still
        // restarted below.
        if (!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode)
        {
            ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.SetNavigationMode(!ModeloApresentacao.ModeloAplicacaoControladorSilviculturaSensorDeMuda.NavigationMode);
        }
        ModeloApresentacao.RestarStopWatchOcultarMenu();
    }

    private void Configuracao_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSensorDeMudaSimulado.TelaApresentacaoConfiguracaoSensorDeMudaSimulado);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSensorDeMudaSimulado.TelaApresentacaoOpcoesControlador);
        ExpanderSupEsquerdo.IsExpanded = false;
    }

    private void ToggleButtonMarcarMuda_OnIsCheckedChanged(object? sender, RoutedEventArgs e)
    {
        var toggleButton = sender as ToggleButton;
        if (toggleButton is null)
            return;
        // Only the change to checked marks a point, and unchecking does nothing. The
        // null-forgiving access assumes the toggle is never in the indeterminate state.
        if (toggleButton.IsChecked!.Value)
        {
            ModeloApresentacao.ComandoMarcarPonto.Execute(null);
        }
    }

    private void InputElement_OnTapped(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.ComandoMarcarPonto.Execute(null);
    }

    private void ShowPopupAlarme(ApontamentoAlarmeAlterada<SensoresSilvicultura> alarmesSilvicultura)
    {

        // Every alarm identity other than GPS signal loss is ignored.
        if (alarmesSilvicultura.ApontamentoAlarme.Identidade.IdentidadeAlarme != FabricaIdentidadeAlarmeSilvicultura.PerdaSinalGPS)
            return;

        // Invoke runs the popup on the UI thread and waits for it, so this handler can be called
        // from any thread.
        Dispatcher.UIThread.Invoke(() =>
        {
            // Parsing the name of Error back into NotificationType yields Error, so the popup is
            // shown with the error style.
            manager?.Show(Enum.TryParse(nameof(NotificationType.Error), out NotificationType notificationType)
                ? new Notification("Perdida Sinhal GPS!", $"Perdida Sinhal GPS.", notificationType)
                : new Notification("Perdida Sinhal GPS!", $"Perdida Sinhal GPS."));
        });
    }
    
    private void Frame_OnTapped(object? sender, TappedEventArgs e)
    {
    }

}
