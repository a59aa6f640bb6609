// Stand-in for the maker's control library: a labelled text box for a float value (a unit's number).
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.StructTextBox;

public class FloatStructTextBox : Control
{
    public static readonly StyledProperty<bool> CorrigirProperty =
        AvaloniaProperty.Register<FloatStructTextBox, bool>(nameof(Corrigir));
    public static readonly StyledProperty<float> ValorProperty =
        AvaloniaProperty.Register<FloatStructTextBox, float>(nameof(Valor), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<FloatStructTextBox, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<IBrush?> VBackgroundFocusProperty =
        AvaloniaProperty.Register<FloatStructTextBox, IBrush?>(nameof(VBackgroundFocus));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<FloatStructTextBox, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<FloatStructTextBox, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<FloatStructTextBox, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<FloatStructTextBox, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<double> VTextFontSizeProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VTextFontSize), defaultValue: 18d);
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<FloatStructTextBox, string?>(nameof(VTextWatermark));
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<FloatStructTextBox, double>(nameof(VWidth), defaultValue: double.NaN);

    public bool Corrigir { get => GetValue(CorrigirProperty); set => SetValue(CorrigirProperty, value); }
    public float Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public IBrush? VBackgroundFocus { get => GetValue(VBackgroundFocusProperty); set => SetValue(VBackgroundFocusProperty, value); }
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public FloatStructTextBox()
    {
        var campo = new CampoDeTexto(this, ValorProperty, texto => CampoDeTexto.Numero<float>(texto, NumberStyles.Float));
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
