// Stand-in for the maker's screen framework: loads the application's resources (its Assets/Recursos.axaml dictionary).
using Avalonia;
using Avalonia.Markup.Xaml.Styling;

namespace Solribex.Apresentacao.Avalonia;

public class ApresentacaoInicializacao
{
    public ApresentacaoInicializacao()
    {
        var assembly = GetType().Assembly.GetName().Name;
        Application.Current!.Resources.MergedDictionaries.Add(new ResourceInclude(new Uri($"avares://{assembly}/"))
        {
            Source = new Uri($"avares://{assembly}/Assets/Recursos.axaml")
        });
    }
}
