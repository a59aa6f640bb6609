// Stand-in for the maker's control library: a labelled text box whose text (VText) binds TwoWay.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

public class VTextBoxWithLabel : Control
{
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrushFocus));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThickness), defaultValue: new Thickness(2));
    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThicknessFocus), defaultValue: new Thickness(2));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VContentFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VContentFontWeightProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VContentFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, CornerRadius>(nameof(VCornerRadius), defaultValue: new CornerRadius(8));
    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionBackground));
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VDescriptionFontSize), defaultValue: 18d);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VHeight), defaultValue: double.NaN);
    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VIsDescriptionVisible), defaultValue: true);
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VText), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<IBrush?> VTextForegroundProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForeground));
    public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForegroundFocus));
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VTextWatermark));
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VWidth), defaultValue: double.NaN);

    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }
    public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public VTextBoxWithLabel()
    {
        var campo = new CampoDeTexto(this, VTextProperty, texto => (true, texto));
        VisualChildren.Add(campo.Raiz);
        LogicalChildren.Add(campo.Raiz);
    }
}
