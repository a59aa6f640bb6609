// Stand-in for the maker's control library: the tab bar of the option screens (a plain TabControl; SelectionChanged and SelectedIndex are TabControl's).
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab;

public class SolribexTabControl : TabControl
{
    /// <summary>The maker's bar keeps its tabs inside a frame, 50 px from the left and 100 px from the top as the views'
    /// margins assume, and stays above the tab content.</summary>
    public SolribexTabControl()
    {
        ZIndex = 1;
        ItemsPanel = new global::Avalonia.Controls.Templates.FuncTemplate<Panel?>(
            () => new WrapPanel { Margin = new global::Avalonia.Thickness(50, 100, 0, 0) });
    }

    protected override Type StyleKeyOverride => typeof(TabControl);
}
