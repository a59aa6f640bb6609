// Stand-in for the maker's control library: the base of the buttons that show or hide a set of items (IsExpanded).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public abstract class ButtonExpanderBase : ItemsControl
{
    public static readonly StyledProperty<bool> IsExpandedProperty =
        AvaloniaProperty.Register<ButtonExpanderBase, bool>(nameof(IsExpanded), defaultBindingMode: BindingMode.TwoWay);

    public bool IsExpanded
    {
        get => GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }
}
