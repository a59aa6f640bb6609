// Stand-in for the maker's screen framework: awaits a view model's task back on the screen's thread.
using System.Runtime.CompilerServices;

namespace Solribex.Apresentacao.Avalonia.Preview;

public static class Sincronizacao
{
    public static ConfiguredTaskAwaitable WithSync(this Task tarefa) => tarefa.ConfigureAwait(true);
}
