// Stand-in for the maker's control library: a labelled text box for a byte value.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class ByteNumericTextBox : CaixaDeNumero
{
    public static readonly StyledProperty<byte> ValorNumericoProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, byte>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    public byte ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    public ByteNumericTextBox()
    {
        Mostrar(ValorNumericoProperty, texto => CampoDeTexto.Numero<byte>(texto, NumberStyles.Integer));
    }
}
