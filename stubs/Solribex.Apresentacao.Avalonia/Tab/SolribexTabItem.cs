// Stand-in for the maker's control library: one tab of SolribexTabControl (a plain TabItem).
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab;

public class SolribexTabItem : TabItem
{
    protected override Type StyleKeyOverride => typeof(TabItem);
}
