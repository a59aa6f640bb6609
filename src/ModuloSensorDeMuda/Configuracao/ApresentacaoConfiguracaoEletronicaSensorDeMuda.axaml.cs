/*
 * Wires the view to its presentation model: after the markup loads, the model receives the save
 * popup's open command, and a tap runs the model's back command.
 */
using System;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;


namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;

public partial class ApresentacaoConfiguracaoEletronicaSensorDeMuda : UserControl<ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda, Void, Void>
{
    
    #region Construtor
    
    public ApresentacaoConfiguracaoEletronicaSensorDeMuda()
    {
        InitializeComponent();
        
        // Must come after InitializeComponent, because salvarPopUp is assigned only once the
        // markup is loaded.
        ModeloApresentacao.ShowPopupSalvar = salvarPopUp.OpenDialogCommand;
    }
    
    #endregion
    
    #region Metodos
    
    private void InputElement_OnTapped(object? sender, TappedEventArgs e)
    {
        // Ignores sender and tap details.
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    
    #endregion
    
}
