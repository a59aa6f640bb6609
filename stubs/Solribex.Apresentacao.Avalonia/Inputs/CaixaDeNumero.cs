// Stand-in for the maker's control library: what its labelled number boxes share (description, frame, text).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

public abstract class CaixaDeNumero : Control
{
    public static readonly StyledProperty<bool> CorrigirProperty =
        AvaloniaProperty.Register<CaixaDeNumero, bool>(nameof(Corrigir));
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<CaixaDeNumero, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<IBrush?> VBackgroundFocusProperty =
        AvaloniaProperty.Register<CaixaDeNumero, IBrush?>(nameof(VBackgroundFocus));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<CaixaDeNumero, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<CaixaDeNumero, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<CaixaDeNumero, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<CaixaDeNumero, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<CaixaDeNumero, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<CaixaDeNumero, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<CaixaDeNumero, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<CaixaDeNumero, string?>(nameof(VTextWatermark));
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<CaixaDeNumero, double>(nameof(VWidth), defaultValue: double.NaN);

    public bool Corrigir { get => GetValue(CorrigirProperty); set => SetValue(CorrigirProperty, value); }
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

    /// <summary>Shows the description and the framed text box for the value property, read with the given parser</summary>
    protected void Mostrar(AvaloniaProperty valor, Func<string, (bool Ok, object? Valor)> ler)
    {
        var campo = new CampoDeTexto(this, valor, ler);
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
