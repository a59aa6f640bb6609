/*
 * Avalonia view typed to ModeloApresentacaoConfiguracaoSensorDeMudaSimulado that loads its XAML on
 * construction and reports back-button taps through an event, leaving the actual screen change to
 * whoever subscribes.
 */
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado;

public class
    ApresentacaoConfiguracaoSensorDeMudaSimulado : UserControl<ModeloApresentacaoConfiguracaoSensorDeMudaSimulado>
{
    /// <summary>
    /// The control never switches screens itself. With no subscriber, taps have no effect.
    /// </summary>
    public event Action<TelasSensorDeMudaSimulado>? ShowScreenAction;

    public ApresentacaoConfiguracaoSensorDeMudaSimulado() : base()
    {
        InitializeComponent();
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        // The null-conditional invoke keeps a tap harmless when nothing is subscribed.
        ShowScreenAction?.Invoke(TelasSensorDeMudaSimulado.TelaApresentacaoNavegacaoSensorDeMudaSimulado);
    }


    /// <summary>
    /// Passing false skips loading the markup, so the control gets no visual content.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        /////////////////////////////////////////////////////////////////////
        // Note: This method is called only from your View's constructor. //
        /////////////////////////////////////////////////////////////////////
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
