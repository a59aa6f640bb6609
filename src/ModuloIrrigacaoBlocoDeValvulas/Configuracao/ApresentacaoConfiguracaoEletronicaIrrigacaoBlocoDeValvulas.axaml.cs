/*
 * Code-behind that connects this view to its configuration model: the constructor gives the model
 * the save popup's open command, and a tap runs the model's back command.
 */
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

public partial class ApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas : UserControl<ModeloApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas, Void, Void>
{
    public ApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas()
    {
        InitializeComponent();
        // Must follow InitializeComponent, which creates salvarPopUp from the markup.
        ModeloApresentacao.ShowPopupSalvar = salvarPopUp.OpenDialogCommand;
    }
    
    private void InputElement_OnTapped(object? sender, TappedEventArgs e)
    {
        // Runs with a null parameter.
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }
}
