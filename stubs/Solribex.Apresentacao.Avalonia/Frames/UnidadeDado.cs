// Stand-in for the maker's control library: the kind of unit an InformationFrame's value has.
namespace Solribex.Apresentacao.Avalonia.Frames;

public enum UnidadeDado
{
    Nenhum,
    Padrao
}
