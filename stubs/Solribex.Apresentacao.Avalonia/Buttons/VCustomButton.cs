// Stand-in for the maker's control library: a large command button with an image or an icon and a text.
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VCustomButton : Button
{
    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VFontSize), 24);
    public static readonly StyledProperty<double> VIconHeightProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconHeight), 90);
    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconNormalForeground), Brushes.White);
    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconPressedForeground));
    public static readonly StyledProperty<double> VIconWidthProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconWidth), 90);
    public static readonly StyledProperty<double> VImageHeightProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageHeight), 120);
    public static readonly StyledProperty<double> VImageWidthProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageWidth), 120);
    public static readonly StyledProperty<Geometry?> VNormalIconProperty =
        AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VNormalIcon));
    public static readonly StyledProperty<IImage?> VNormalImageProperty =
        AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VNormalImage));
    public static readonly StyledProperty<IBrush?> VNormalTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalTextForeground), Brushes.White);
    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverBackground));
    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverIconForeground));
    public static readonly StyledProperty<IBrush?> VPointoverTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointoverTextForeground));
    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBorderBrush));
    public static readonly StyledProperty<Geometry?> VPressedIconProperty =
        AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VPressedIcon));
    public static readonly StyledProperty<IBrush?> VPressedIconForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedIconForeground));
    public static readonly StyledProperty<IImage?> VPressedImageProperty =
        AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VPressedImage));
    public static readonly StyledProperty<IBrush?> VPressedTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedTextForeground));
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VCustomButton, string?>(nameof(VText));
    public static readonly StyledProperty<Thickness> VTextMarginProperty =
        AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VTextMargin));
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VCustomButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Bottom);

    private Border? borda;
    private Path? icone;
    private Image? imagem;
    private TextBlock? texto;

    public VCustomButton()
    {
        Template = new FuncControlTemplate<VCustomButton>((botao, _) => botao.Construir());
    }

    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }
    public double VImageHeight { get => GetValue(VImageHeightProperty); set => SetValue(VImageHeightProperty, value); }
    public double VImageWidth { get => GetValue(VImageWidthProperty); set => SetValue(VImageWidthProperty, value); }
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
    public IImage? VNormalImage { get => GetValue(VNormalImageProperty); set => SetValue(VNormalImageProperty, value); }
    public IBrush? VNormalTextForeground { get => GetValue(VNormalTextForegroundProperty); set => SetValue(VNormalTextForegroundProperty, value); }
    public IBrush? VPointeroverBackground { get => GetValue(VPointeroverBackgroundProperty); set => SetValue(VPointeroverBackgroundProperty, value); }
    public IBrush? VPointeroverIconForeground { get => GetValue(VPointeroverIconForegroundProperty); set => SetValue(VPointeroverIconForegroundProperty, value); }
    public IBrush? VPointoverTextForeground { get => GetValue(VPointoverTextForegroundProperty); set => SetValue(VPointoverTextForegroundProperty, value); }
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
    public IBrush? VPressedIconForeground { get => GetValue(VPressedIconForegroundProperty); set => SetValue(VPressedIconForegroundProperty, value); }
    public IImage? VPressedImage { get => GetValue(VPressedImageProperty); set => SetValue(VPressedImageProperty, value); }
    public IBrush? VPressedTextForeground { get => GetValue(VPressedTextForegroundProperty); set => SetValue(VPressedTextForegroundProperty, value); }
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    private Control Construir()
    {
        imagem = new Image { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        icone = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        texto = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
        borda = new Border
        {
            Child = new Grid { Children = { imagem, icone, texto } },
            [!Border.BorderThicknessProperty] = this[!BorderThicknessProperty],
            [!Border.CornerRadiusProperty] = this[!CornerRadiusProperty]
        };
        Atualizar();
        return borda;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsPressedProperty || change.Property == IsPointerOverProperty || change.Property == IsEffectivelyEnabledProperty
            || change.Property == BackgroundProperty || change.Property == BorderBrushProperty || change.Property.OwnerType == typeof(VCustomButton))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (borda is null || icone is null || imagem is null || texto is null)
        {
            return;
        }
        var pressionado = IsPressed;
        var sobre = IsPointerOver && !pressionado;
        borda.Background = (pressionado ? VPressedBackground : sobre ? VPointeroverBackground : null) ?? Background ?? Brushes.Transparent;
        borda.BorderBrush = (pressionado ? VPressedBorderBrush : null) ?? BorderBrush;
        borda.Opacity = IsEffectivelyEnabled ? 1 : 0.5;
        imagem.Source = (pressionado ? VPressedImage : null) ?? VNormalImage;
        imagem.IsVisible = imagem.Source is not null;
        imagem.Width = VImageWidth;
        imagem.Height = VImageHeight;
        icone.Data = (pressionado ? VPressedIcon : null) ?? VNormalIcon;
        icone.IsVisible = icone.Data is not null;
        icone.Fill = (pressionado ? VPressedIconForeground : sobre ? VPointeroverIconForeground : null) ?? VIconNormalForeground;
        icone.Width = VIconWidth;
        icone.Height = VIconHeight;
        texto.Text = VText;
        texto.FontSize = VFontSize;
        texto.Foreground = (pressionado ? VPressedTextForeground : sobre ? VPointoverTextForeground : null) ?? VNormalTextForeground;
        texto.Margin = VTextMargin;
        texto.VerticalAlignment = VTextVerticalAlignment;
    }
}
