/*
 * Backs the work-data screen. Alarms, indicators and maps open the relatório, operação and mapa
 * screens of the implement passed in on arrival.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Dados do trabalho do implemento recebido: alarmes (relatório), indicadores (operação) e mapas
/// </summary>
public class ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura : IModeloApresentacao
{
    /// <summary>
    /// Starts as the Nenhum screens, whose three entries are null, so every command is disabled
    /// before the first AoNavegar.
    /// </summary>
    private TelasDoImplemento telas = Implementos.Do(null);

    public ModeloApresentacaoTelaSelecaoDadosTrabalhoSilvicultura(INavegador navegador)
    {
        // The lambdas read the field each time they are invoked, so they follow whatever AoNavegar
        // last stored.
        ComandoAlarmes = new RelayCommand(() => navegador.Navegar(telas.Relatorio!), () => navegador.PodeAbrir(telas.Relatorio));
        ComandoIndicadores = new RelayCommand(() => navegador.Navegar(telas.Operacao!), () => navegador.PodeAbrir(telas.Operacao));
        ComandoMapas = new RelayCommand(() => navegador.Navegar(telas.Mapa!), () => navegador.PodeAbrir(telas.Mapa));
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public IRelayCommand ComandoAlarmes { get; }

    public IRelayCommand ComandoIndicadores { get; }

    public IRelayCommand ComandoMapas { get; }

    public IRelayCommand ComandoVoltar { get; }

    public void AoNavegar(object? parametro)
    {
        // Expects the tuple that the installation screen sends; Item2, the work, is not used here.
        // Any other parameter, or a null type, falls back to Do(null). For example,
        // Tuple.Create(SensorDeMuda, trabalho) selects the sensor-de-muda screens.
        telas = Implementos.Do((parametro as Tuple<IdentidadeTipoControlador?, IdentidadeTrabalho>)?.Item1);
        // Enable states are re-queried after the swap, because RelayCommand does not re-evaluate
        // CanExecute by itself.
        ComandoAlarmes.NotifyCanExecuteChanged();
        ComandoIndicadores.NotifyCanExecuteChanged();
        ComandoMapas.NotifyCanExecuteChanged();
    }
}
