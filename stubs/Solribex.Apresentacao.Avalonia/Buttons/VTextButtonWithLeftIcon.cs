// Stand-in for the maker's control library: a rounded command button with an icon on its left and a text.
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VTextButtonWithLeftIcon : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VFontSize), 24);
    public static readonly StyledProperty<FontWeight> VFontWeightProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<double> VIconHeightProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconHeight), 16);
    public static readonly StyledProperty<HorizontalAlignment> VIconHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VIconHorizontalAlignment), HorizontalAlignment.Left);
    public static readonly StyledProperty<Thickness> VIconMarginProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VIconMargin));
    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VIconNormalForeground), Brushes.White);
    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VIconPressedForeground));
    public static readonly StyledProperty<VerticalAlignment> VIconVerticalAlignmentProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VIconVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<double> VIconWidthProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconWidth), 16);
    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBackground));
    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBorderBrush));
    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalForeground), Brushes.White);
    public static readonly StyledProperty<Geometry?> VNormalIconProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VNormalIcon));
    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedForeground));
    public static readonly StyledProperty<Geometry?> VPressedIconProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VPressedIcon));
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, string?>(nameof(VText));
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<Thickness> VTextMarginProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VTextMargin));
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);

    private Border? borda;
    private Path? icone;
    private TextBlock? texto;

    public VTextButtonWithLeftIcon()
    {
        Template = new FuncControlTemplate<VTextButtonWithLeftIcon>((botao, _) => botao.Construir());
    }

    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }
    public HorizontalAlignment VIconHorizontalAlignment { get => GetValue(VIconHorizontalAlignmentProperty); set => SetValue(VIconHorizontalAlignmentProperty, value); }
    public Thickness VIconMargin { get => GetValue(VIconMarginProperty); set => SetValue(VIconMarginProperty, value); }
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public VerticalAlignment VIconVerticalAlignment { get => GetValue(VIconVerticalAlignmentProperty); set => SetValue(VIconVerticalAlignmentProperty, value); }
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private Control Construir()
    {
        icone = new Path { Stretch = Stretch.Uniform };
        texto = new TextBlock();
        borda = new Border { Child = new Grid { Children = { icone, texto } } };
        Atualizar();
        return borda;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty || change.Property.OwnerType == typeof(VTextButtonWithLeftIcon))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (borda is null || icone is null || texto is null)
        {
            return;
        }
        var pressionado = IsPressed;
        borda.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
        borda.BorderBrush = VNormalBorderBrush;
        borda.BorderThickness = VBorderThickness;
        borda.CornerRadius = VCornerRadius;
        borda.Opacity = IsEffectivelyEnabled ? 1 : 0.5;
        icone.Data = (pressionado ? VPressedIcon : null) ?? VNormalIcon;
        icone.Fill = (pressionado ? VIconPressedForeground : null) ?? VIconNormalForeground;
        icone.Width = VIconWidth;
        icone.Height = VIconHeight;
        icone.Margin = VIconMargin;
        icone.HorizontalAlignment = VIconHorizontalAlignment;
        icone.VerticalAlignment = VIconVerticalAlignment;
        texto.Text = VText;
        texto.FontSize = VFontSize;
        texto.FontWeight = VFontWeight;
        texto.Foreground = (pressionado ? VPressedForeground : null) ?? VNormalForeground;
        texto.Margin = VTextMargin;
        texto.HorizontalAlignment = VTextHorizontalAlignment;
        texto.VerticalAlignment = VTextVerticalAlignment;
    }
}
