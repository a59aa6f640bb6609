// Stand-in for the maker's control library: where VWindowNotificationManager shows its notifications.
namespace Solribex.Apresentacao.Avalonia.BasicNotification;

public enum VNotificationPosition
{
    /// <summary>Centre of the window.</summary>
    Center,

    /// <summary>Bottom right corner of the window.</summary>
    BottomRight,

    /// <summary>Centre of the window (vertically in the middle, horizontally centred).</summary>
    MiddleCenter,
}
