// Stand-in for the maker's screen framework: what a view model receives when the navigator shows its screen.
namespace Solribex.Apresentacao.Avalonia.Preview.ModelView;

public interface IModeloApresentacao
{
    void AoNavegar(object? parametro);
}
