// Stand-in for the maker's control library: a rounded command button that shows a text.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VTextButton : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VTextButton, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<VTextButton, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VTextButton, double>(nameof(VFontSize), 16);
    public static readonly StyledProperty<FontWeight> VFontWeightProperty =
        AvaloniaProperty.Register<VTextButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBackground));
    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBorderBrush));
    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalForeground), Brushes.White);
    public static readonly StyledProperty<Thickness> VPaddingProperty =
        AvaloniaProperty.Register<VTextButton, Thickness>(nameof(VPadding));
    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedBorderBrush));
    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty =
        AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedForeground));
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VTextButton, string?>(nameof(VText));
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VTextButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VTextButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);

    private Border? borda;
    private TextBlock? texto;

    public VTextButton()
    {
        Template = new FuncControlTemplate<VTextButton>((botao, _) => botao.Construir());
    }

    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private Control Construir()
    {
        texto = new TextBlock();
        borda = new Border { Child = texto };
        Atualizar();
        return borda;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty || change.Property.OwnerType == typeof(VTextButton))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (borda is null || texto is null)
        {
            return;
        }
        var pressionado = IsPressed;
        borda.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
        borda.BorderBrush = (pressionado ? VPressedBorderBrush : null) ?? VNormalBorderBrush;
        borda.BorderThickness = VBorderThickness;
        borda.CornerRadius = VCornerRadius;
        borda.Padding = VPadding;
        borda.Opacity = IsEffectivelyEnabled ? 1 : 0.5;
        texto.Text = VText;
        texto.FontSize = VFontSize;
        texto.FontWeight = VFontWeight;
        texto.Foreground = (pressionado ? VPressedForeground : null) ?? VNormalForeground;
        texto.HorizontalAlignment = VTextHorizontalAlignment;
        texto.VerticalAlignment = VTextVerticalAlignment;
    }
}
