using System.Collections.ObjectModel;
using Avalonia.Markup.Xaml.Styling;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;

/// <summary>
/// A outra parte da tela de navegação da irrigação (construída em C#, geração anterior das telas):
/// o construtor e o que a tela usa do seu modelo
/// </summary>
public partial class ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas
{
    public ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas()
    {
        // os ícones são buscados ao construir a tela, antes de ela entrar na janela: ela traz os da aplicação
        Resources.MergedDictionaries.Add(new ResourceInclude(new Uri(CaminhoDosRecursos)) { Source = new Uri(CaminhoDosRecursos + "Recursos.axaml") });
        // Must run after the resource merge above: InitializeComponent calls FindResource for the
        // icon keys and would not find them otherwise.
        InitializeComponent();
        // Only SimulacaoLigada redraws the valve polygons; every other property change is ignored.
        ModeloApresentacao.MDadosApresentacao.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ModeloApresentacao.MDadosApresentacao.SimulacaoLigada))
            {
                MostrarSimulacao();
            }
        };
    }

    private ControleNavegacaoIrrigacaoBlocoDeValvulas MControle => ModeloApresentacao.MControle;

    // Os menus das tabelas do mapa: esta tela não tem nenhum
    private ObservableCollection<object> MColecaoDeBotoesTelaMapa { get; } = new();

    private ObservableCollection<object> MColecaoDeBotoesTelaMapaHotRepair { get; } = new();

    private ObservableCollection<object> MColecaoDeBotoesTelaVeiculos { get; } = new();

    private Veiculo MDispositivoTrabalhandoPorAplicacao => MControle.MDadosApresentacao.MDispositivoTrabalhandoPorAplicacao;

    private ObservableCollection<int> MColecaoDeBotoesTelaTela => ModeloApresentacao.MColecaoDeBotoesTelaTela;

    /// <summary>Com a simulação ligada, o mapa tem o bloco de válvulas ligado</summary>
    private void MostrarSimulacao()
    {
        // The list is cleared first so repeated notifications never add the implements twice.
        // BotaoSimulacao_OnTapped reads its Count as the on/off state.
        MapaShapeMaquinaUiComponent.PoligonosLigados.Clear();
        if (ModeloApresentacao.MDadosApresentacao.SimulacaoLigada)
        {
            MapaShapeMaquinaUiComponent.PoligonosLigados.Add(MControle.MDadosControladores.MImplementos);
        }
    }
}
