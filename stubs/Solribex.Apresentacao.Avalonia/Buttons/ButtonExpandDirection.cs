// Stand-in for the maker's control library: the side to which a ButtonContentExpander opens its items.
namespace Solribex.Apresentacao.Avalonia.Buttons;

public enum ButtonExpandDirection
{
    Left,
    Right
}
