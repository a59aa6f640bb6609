// Stand-in for the maker's map library (its MapaSkia namespace): the same machine map as Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia.
namespace Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;

public class MapaShapeMaquinaUISkia : global::Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia
{
}
