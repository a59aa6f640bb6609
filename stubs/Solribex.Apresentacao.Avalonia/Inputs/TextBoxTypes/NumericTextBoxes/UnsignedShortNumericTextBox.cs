// Stand-in for the maker's control library: a labelled text box for an unsigned short value.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class UnsignedShortNumericTextBox : Control
{
    public static readonly StyledProperty<bool> CorrigirProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, bool>(nameof(Corrigir));
    public static readonly StyledProperty<ushort> ValorNumericoProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, ushort>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<IBrush?> VBackgroundFocusProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, IBrush?>(nameof(VBackgroundFocus));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, string?>(nameof(VTextWatermark));
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<UnsignedShortNumericTextBox, double>(nameof(VWidth), defaultValue: double.NaN);

    public bool Corrigir { get => GetValue(CorrigirProperty); set => SetValue(CorrigirProperty, value); }
    public ushort ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }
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

    public UnsignedShortNumericTextBox()
    {
        var campo = new CampoDeTexto(this, ValorNumericoProperty, texto => CampoDeTexto.Numero<ushort>(texto, NumberStyles.Integer));
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
