// Stand-in for the maker's control library: a labelled text box for an optional float value (empty text = no value).
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.StructNullTextBox;

public class FloatStructNullTextBox : Control
{
    public static readonly StyledProperty<Type?> TipoProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, Type?>(nameof(Tipo));
    public static readonly StyledProperty<float?> ValorProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, float?>(nameof(Valor), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<FloatStructNullTextBox, double>(nameof(VWidth), defaultValue: double.NaN);

    public Type? Tipo { get => GetValue(TipoProperty); set => SetValue(TipoProperty, value); }
    public float? Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public FloatStructNullTextBox()
    {
        var campo = new CampoDeTexto(this, ValorProperty, texto => string.IsNullOrWhiteSpace(texto) ? (true, null) : CampoDeTexto.Numero<float>(texto, NumberStyles.Float));
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
