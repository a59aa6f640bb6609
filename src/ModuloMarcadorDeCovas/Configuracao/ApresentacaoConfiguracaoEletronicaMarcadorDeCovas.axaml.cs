/*
 * Code-behind for an Avalonia user control that gives its presentation model the save popup's
 * open-dialog command and turns a tap into the model's back command.
 */
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas.Configuracao;

public partial class ApresentacaoConfiguracaoEletronicaMarcadorDeCovas:
    UserControl<ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas, Void, Void>
{
    public ApresentacaoConfiguracaoEletronicaMarcadorDeCovas()
    {
        InitializeComponent();
        // Must follow InitializeComponent, which creates salvarPopUp.
        ModeloApresentacao.ShowPopupSalvar = this.salvarPopUp.OpenDialogCommand;
    }

    /// <summary>
    /// The tap's sender and event data are ignored.
    /// </summary>
    private void InputElement_OnTapped(object? sender, TappedEventArgs e) =>
        ModeloApresentacao.ComandoVoltar.Execute(default);
}
