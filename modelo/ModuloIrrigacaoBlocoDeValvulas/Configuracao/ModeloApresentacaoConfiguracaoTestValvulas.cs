/*
 * Drives the valve test screen. On each navigation the valve list is rebuilt from 1 up to the
 * electronic configuration's valve count, and the selection is cleared. The test command then
 * sends the chosen valve number and the duration to the session's device. The command is enabled
 * only while both a valve index and a duration are set.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// Teste das válvulas: aciona no dispositivo da sessão a válvula escolhida pelo tempo dado (ms)
/// </summary>
public partial class ModeloApresentacaoConfiguracaoTestValvulas : ObservableObject, IModeloApresentacao
{
    private readonly ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao;

    /// <summary>
    /// A value of -1 means no selection. Changing this field or the duration raises
    /// PodeTestarValvula again and re-evaluates the command's CanExecute.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PodeTestarValvula))]
    [NotifyCanExecuteChangedFor(nameof(ComandoTestarValvula))]
    private int indiceValvulaSelecionada = -1;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PodeTestarValvula))]
    [NotifyCanExecuteChangedFor(nameof(ComandoTestarValvula))]
    private float? tempoAcionamento;

    public ModeloApresentacaoConfiguracaoTestValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao,
        SessaoDoDispositivo sessao, INavegador navegador)
    {
        this.modeloAplicacao = modeloAplicacao;
        // The index picks the valve number from the list, and the duration is in milliseconds, so
        // index 2 with 1500 triggers valve 3 for 1.5 s. The null-forgiving read leans on the
        // CanExecute guard.
        ComandoTestarValvula = new RelayCommand(
            () => sessao.Dispositivo.AcionarValvula(Valvulas[IndiceValvulaSelecionada], TimeSpan.FromMilliseconds(TempoAcionamento!.Value)),
            () => PodeTestarValvula);
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    /// <summary>As válvulas do bloco, numeradas a partir de 1</summary>
    public ObservableCollection<int> Valvulas { get; } = new();

    /// <summary>Uma válvula escolhida e o tempo dado</summary>
    public bool PodeTestarValvula => IndiceValvulaSelecionada >= 0 && TempoAcionamento is not null;

    public IRelayCommand ComandoTestarValvula { get; }

    public IRelayCommand ComandoVoltar { get; }

    public void AoNavegar(object? parametro)
    {
        // Only the selection is reset here, so the duration carries over between navigations. With
        // a valve count of 0 or less the list stays empty.
        IndiceValvulaSelecionada = -1;
        Valvulas.Clear();
        for (var valvula = 1; valvula <= modeloAplicacao.ConfiguracaoEletronica.ValvesNumber; valvula++)
        {
            Valvulas.Add(valvula);
        }
    }
}
