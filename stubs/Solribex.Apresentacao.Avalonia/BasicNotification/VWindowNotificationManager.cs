// Stand-in for the maker's control library: shows notifications in a window (Avalonia's WindowNotificationManager placed by VNotificationPosition).
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;

namespace Solribex.Apresentacao.Avalonia.BasicNotification;

/// <summary>Installs itself in the TopLevel's adorner layer (as its base does); Show, MaxItems and Margin are the base's.</summary>
public class VWindowNotificationManager : WindowNotificationManager
{
    private VNotificationPosition posicao;
    private Control? itens;

    public VWindowNotificationManager(TopLevel? host) : base(host)
    {
        Position = VNotificationPosition.BottomRight;
    }

    public new VNotificationPosition Position
    {
        get => posicao;
        set
        {
            posicao = value;
            base.Position = value == VNotificationPosition.BottomRight ? NotificationPosition.BottomRight : NotificationPosition.TopCenter;
            Alinhar();
        }
    }

    protected override Type StyleKeyOverride => typeof(WindowNotificationManager);

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        itens = e.NameScope.Find<Control>("PART_Items");
        Alinhar();
    }

    // The theme places the list by the base Position; Center and MiddleCenter have no base value, so the list is placed here.
    private void Alinhar()
    {
        if (itens is null) return;
        var canto = posicao == VNotificationPosition.BottomRight;
        itens.HorizontalAlignment = canto ? HorizontalAlignment.Right : HorizontalAlignment.Center;
        itens.VerticalAlignment = canto ? VerticalAlignment.Bottom : VerticalAlignment.Center;
    }
}
