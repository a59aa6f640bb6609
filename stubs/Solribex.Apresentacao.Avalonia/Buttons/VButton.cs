// Stand-in for the maker's control library: a rounded command button with a text and an optional icon on its left.
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), 24);
    public static readonly StyledProperty<FontWeight> VFontWeightProperty =
        AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconNormalForeground), Brushes.White);
    public static readonly StyledProperty<double> VIconOneHeightProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), 16);
    public static readonly StyledProperty<double> VIconOneWidthProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), 16);
    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconPressedForeground));
    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBackground));
    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBorderBrush));
    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalForeground), Brushes.White);
    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty =
        AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedForeground));
    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty =
        AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VButton, string?>(nameof(VText));
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);

    private Border? borda;
    private Path? icone;
    private TextBlock? texto;

    public VButton()
    {
        Template = new FuncControlTemplate<VButton>((botao, _) => botao.Construir());
    }

    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private Control Construir()
    {
        icone = new Path { Stretch = Stretch.Uniform, VerticalAlignment = VerticalAlignment.Center };
        texto = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        borda = new Border { Child = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { icone, texto } } };
        Atualizar();
        return borda;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsPressedProperty || change.Property == IsEffectivelyEnabledProperty || change.Property.OwnerType == typeof(VButton))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (borda is null || icone is null || texto is null || borda.Child is not StackPanel painel)
        {
            return;
        }
        var pressionado = IsPressed;
        borda.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground ?? Brushes.Transparent;
        borda.BorderBrush = VNormalBorderBrush;
        borda.BorderThickness = VBorderThickness;
        borda.CornerRadius = VCornerRadius;
        borda.Opacity = IsEffectivelyEnabled ? 1 : 0.5;
        painel.HorizontalAlignment = VTextHorizontalAlignment;
        painel.VerticalAlignment = VTextVerticalAlignment;
        icone.Data = (pressionado ? VPressedIconOne : null) ?? VNormalIconOne;
        icone.IsVisible = icone.Data is not null;
        icone.Fill = (pressionado ? VIconPressedForeground : null) ?? VIconNormalForeground;
        icone.Width = VIconOneWidth;
        icone.Height = VIconOneHeight;
        texto.Text = VText;
        texto.FontSize = VFontSize;
        texto.FontWeight = VFontWeight;
        texto.Foreground = (pressionado ? VPressedForeground : null) ?? VNormalForeground;
    }
}
