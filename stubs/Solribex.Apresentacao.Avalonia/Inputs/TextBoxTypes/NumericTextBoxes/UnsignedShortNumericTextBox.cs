// Stand-in for the maker's control library: a labelled text box for an unsigned short value.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class UnsignedShortNumericTextBox : CaixaDeNumero
{
    public static readonly StyledProperty<ushort> ValorNumericoProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, ushort>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    public ushort ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    public UnsignedShortNumericTextBox()
    {
        Mostrar(ValorNumericoProperty, texto => CampoDeTexto.Numero<ushort>(texto, NumberStyles.Integer));
    }
}
