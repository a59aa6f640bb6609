/*
 * Backs a start-screen user control whose view model is ModeloApresentacaoTelaInicialSilvicultura.
 * During initialization it fills a bindable collection with one green 16×16 vector icon. Once the
 * control is loaded into the visual tree, it calls ObterStrings on its presentation model.
 * Avalonia raises OnInitialized before OnLoaded, so the icon is already in place when the model
 * call runs.
 */
using System.Collections.ObjectModel;
using Avalonia.Controls;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;

public partial class ApresentacaoTelaInicialSilvicultura : UserControl<ModeloApresentacaoTelaInicialSilvicultura,
    Void, Void>
{
    /// <summary>
    /// Because this is an ObservableCollection, bound views update when icons are added. The
    /// property is get-only, so bindings always see this same instance.
    /// </summary>
    public ObservableCollection<PathIcon> SignalIcons { get; } = new ObservableCollection<PathIcon>();

    public ApresentacaoTelaInicialSilvicultura()
    {
        // Builds the control tree defined in the paired AXAML file.
        InitializeComponent();
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();

        // Runs once per initialization, so this adds exactly one icon. The right margin of 16
        // separates it from whatever follows.
        SignalIcons.Add(new PathIcon
        {
            Data =
                Geometry.Parse(
                    "M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
            Height = 16,
            Width = 16,
            Margin = new Avalonia.Thickness(0, 0, 16, 0),
            Foreground = Brush.Parse("#76FD9E")
        });
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // OnLoaded can fire again if the control is removed and re-attached, so this call may run
        // more than once.
        ModeloApresentacao.ObterStrings();
    }
}
