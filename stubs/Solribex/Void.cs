// Stand-in for the maker's core library: the marker type the views use as "no parameter / no result".
namespace Solribex;

public sealed class Void
{
}
