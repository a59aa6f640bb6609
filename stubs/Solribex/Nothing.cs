// Stand-in for the maker's core library: the marker type beside Void, used by the Subsolagem screens.
namespace Solribex;

public sealed class Nothing
{
}
