/*
 * Adapts the irrigation application model for the navigation screen. It exposes the model itself,
 * a navigation controller built over the same model and navigator, the two valve numbers, and the
 * plant and open-valve collections read from the model. Change notices for the two valve numbers
 * are relayed from the model so that the view refreshes them.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;

/// <summary>
/// Navegação da irrigação (tela da geração anterior, construída em C#): a operação ao vivo, as válvulas e o mapa
/// </summary>
public partial class ModuloApresentacaoNavegacaoIrrigacaoBlocoDeValvulas : ObservableObject
{
    [ObservableProperty] private bool menuVistaAberto;

    public ModuloApresentacaoNavegacaoIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao,
        INavegador navegador)
    {
        MDadosApresentacao = modeloAplicacao;
        MControle = new ControleNavegacaoIrrigacaoBlocoDeValvulas(modeloAplicacao, navegador);
        // Relaying works only because the model's property names match ValvulaLigadaReal and
        // ValvulaLigadaSimulada here, and renaming either side silently stops the refresh. No
        // other model changes are relayed.
        modeloAplicacao.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(ValvulaLigadaReal) or nameof(ValvulaLigadaSimulada))
            {
                OnPropertyChanged(e.PropertyName);
            }
        };
    }

    public ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas MDadosApresentacao { get; }

    public ControleNavegacaoIrrigacaoBlocoDeValvulas MControle { get; }

    public int ValvulaLigadaReal => MDadosApresentacao.ValvulaLigadaReal;

    public int ValvulaLigadaSimulada => MDadosApresentacao.ValvulaLigadaSimulada;

    /// <summary>As plantas irrigadas, no mapa</summary>
    public ObservableCollection<Posicao> MColecaoDeInformacaoShapePonto => MDadosApresentacao.PlantasNoMapa;

    /// <summary>A barra de válvulas: as abertas agora</summary>
    public ObservableCollection<int> MColecaoDeBotoesTelaTela => MDadosApresentacao.ValvulasLigadas;
}
