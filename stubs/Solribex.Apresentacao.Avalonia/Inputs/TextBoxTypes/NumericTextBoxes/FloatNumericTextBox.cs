// Stand-in for the maker's control library: a labelled text box for a float value.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class FloatNumericTextBox : CaixaDeNumero
{
    public static readonly StyledProperty<float> ValorNumericoProperty =
        AvaloniaProperty.Register<FloatNumericTextBox, float>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    public float ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    public FloatNumericTextBox()
    {
        Mostrar(ValorNumericoProperty, texto => CampoDeTexto.Numero<float>(texto, NumberStyles.Float));
    }
}
