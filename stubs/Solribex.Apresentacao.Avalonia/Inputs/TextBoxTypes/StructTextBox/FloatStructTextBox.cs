// Stand-in for the maker's control library: a labelled text box for a float value (a unit's number).
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.StructTextBox;

public class FloatStructTextBox : CaixaDeNumero
{
    public static readonly StyledProperty<float> ValorProperty =
        AvaloniaProperty.Register<FloatStructTextBox, float>(nameof(Valor), defaultBindingMode: BindingMode.TwoWay);

    public float Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }

    public static readonly StyledProperty<double> VTextFontSizeProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VTextFontSize), defaultValue: 18d);

    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }

    public FloatStructTextBox()
    {
        Mostrar(ValorProperty, texto => CampoDeTexto.Numero<float>(texto, NumberStyles.Float));
    }
}
