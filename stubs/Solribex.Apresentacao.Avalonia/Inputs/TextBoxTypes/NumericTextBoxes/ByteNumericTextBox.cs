// Stand-in for the maker's control library: a labelled text box for a byte value.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class ByteNumericTextBox : Control
{
    public static readonly StyledProperty<bool> CorrigirProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, bool>(nameof(Corrigir));
    public static readonly StyledProperty<byte> ValorNumericoProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, byte>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<IBrush?> VBackgroundFocusProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, IBrush?>(nameof(VBackgroundFocus));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, string?>(nameof(VTextWatermark));
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<ByteNumericTextBox, double>(nameof(VWidth), defaultValue: double.NaN);

    public bool Corrigir { get => GetValue(CorrigirProperty); set => SetValue(CorrigirProperty, value); }
    public byte ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public IBrush? VBackgroundFocus { get => GetValue(VBackgroundFocusProperty); set => SetValue(VBackgroundFocusProperty, value); }
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public ByteNumericTextBox()
    {
        var campo = new CampoDeTexto(this, ValorNumericoProperty, texto => CampoDeTexto.Numero<byte>(texto, NumberStyles.Integer));
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
