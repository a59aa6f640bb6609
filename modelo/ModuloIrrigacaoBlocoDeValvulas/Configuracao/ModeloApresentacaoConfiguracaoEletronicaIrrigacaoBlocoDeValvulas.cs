/*
 * Backs the irrigation electronic configuration screen. It exposes the model's configuration
 * object for editing and offers commands to save it, open the valve test and go back.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// Tela da configuração eletrônica da irrigação (os campos em ModeloApresentacao): salva e avisa pelo popup, e abre o teste das válvulas
/// </summary>
public class ModeloApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas
{
    public ModeloApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas(
        ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao, INavegador navegador)
    {
        // Read once here, so the screen keeps the object the model returned at construction.
        ModeloApresentacao = modeloAplicacao.ConfiguracaoEletronica;
        SaveCommand = new RelayCommand(() =>
        {
            modeloAplicacao.SalvarConfiguracaoEletronica();
            // Runs after the save; if the view never set ShowPopupSalvar, the save still happens
            // but no popup shows.
            ShowPopupSalvar?.Execute(null);
        });
        // Opens the valve test screen with no parameter.
        TestValveCommand = new RelayCommand(() => navegador.Navegar<ModeloApresentacaoConfiguracaoTestValvulas>());
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public ConfiguracaoEletronicaIrrigacaoBlocoDeValvulas ModeloApresentacao { get; }

    public ICommand? ShowPopupSalvar { get; set; }

    public IRelayCommand SaveCommand { get; }

    public IRelayCommand TestValveCommand { get; }

    public IRelayCommand ComandoVoltar { get; }
}
