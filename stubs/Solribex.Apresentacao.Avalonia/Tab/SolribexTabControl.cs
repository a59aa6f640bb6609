// Stand-in for the maker's control library: the tab bar of the option screens (a plain TabControl; SelectionChanged and SelectedIndex are TabControl's).
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab;

public class SolribexTabControl : TabControl
{
    protected override Type StyleKeyOverride => typeof(TabControl);
}
