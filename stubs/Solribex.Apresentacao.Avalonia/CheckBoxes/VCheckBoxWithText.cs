// Stand-in for the maker's control library: a check box (tap to check or uncheck) followed by a text.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.CheckBoxes;

public class VCheckBoxWithText : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> VBackgroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VBackground));
    public static readonly StyledProperty<double> VCheckBoxHeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxHeight), 32);
    public static readonly StyledProperty<Geometry?> VCheckBoxIconProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Geometry?>(nameof(VCheckBoxIcon));
    public static readonly StyledProperty<Thickness> VCheckBoxMarginProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckBoxMargin));
    public static readonly StyledProperty<object?> VCheckBoxThemeProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, object?>(nameof(VCheckBoxTheme));
    public static readonly StyledProperty<double> VCheckBoxWidthProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxWidth), 32);
    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBackgroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBackground));
    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBorderBrush));
    public static readonly StyledProperty<Thickness> VCheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckedCheckBoxBorderThickness), new Thickness(1));
    public static readonly StyledProperty<CornerRadius> VCheckedCheckBoxCornerRadiusProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, CornerRadius>(nameof(VCheckedCheckBoxCornerRadius));
    public static readonly StyledProperty<IBrush?> VCheckedCheckIconForegroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckIconForeground), Brushes.Black);
    public static readonly StyledProperty<double> VCheckedIconHeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconHeight), 18);
    public static readonly StyledProperty<double> VCheckedIconWidthProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconWidth), 22);
    public static readonly StyledProperty<bool> VIsCheckedProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, bool>(nameof(VIsChecked), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<string?> VMainTextProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, string?>(nameof(VMainText));
    public static readonly StyledProperty<double> VMainTextFontSizeProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VMainTextFontSize), 24);
    public static readonly StyledProperty<FontWeight> VMainTextFontWeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, FontWeight>(nameof(VMainTextFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VMainTextForegroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VMainTextForeground), Brushes.White);
    public static readonly StyledProperty<IBrush?> VPointeroverUncheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VPointeroverUncheckedCheckBoxBorderBrush));
    public static readonly StyledProperty<Thickness> VPointeroverUncheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VPointeroverUncheckedCheckBoxBorderThickness), new Thickness(1));
    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBackgroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBackground));
    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBorderBrush), Brushes.White);
    public static readonly StyledProperty<Thickness> VUncheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VUncheckedCheckBoxBorderThickness), new Thickness(1));

    private Border? fundo;
    private Border? caixa;
    private Path? marca;
    private TextBlock? texto;

    public VCheckBoxWithText()
    {
        Template = new FuncControlTemplate<VCheckBoxWithText>((controle, _) => controle.Construir());
        Tapped += (_, e) =>
        {
            VIsChecked = !VIsChecked;
            e.Handled = true;
        };
    }

    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public double VCheckBoxHeight { get => GetValue(VCheckBoxHeightProperty); set => SetValue(VCheckBoxHeightProperty, value); }
    public Geometry? VCheckBoxIcon { get => GetValue(VCheckBoxIconProperty); set => SetValue(VCheckBoxIconProperty, value); }
    public Thickness VCheckBoxMargin { get => GetValue(VCheckBoxMarginProperty); set => SetValue(VCheckBoxMarginProperty, value); }
    public object? VCheckBoxTheme { get => GetValue(VCheckBoxThemeProperty); set => SetValue(VCheckBoxThemeProperty, value); }
    public double VCheckBoxWidth { get => GetValue(VCheckBoxWidthProperty); set => SetValue(VCheckBoxWidthProperty, value); }
    public IBrush? VCheckedCheckBoxBackground { get => GetValue(VCheckedCheckBoxBackgroundProperty); set => SetValue(VCheckedCheckBoxBackgroundProperty, value); }
    public IBrush? VCheckedCheckBoxBorderBrush { get => GetValue(VCheckedCheckBoxBorderBrushProperty); set => SetValue(VCheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VCheckedCheckBoxBorderThickness { get => GetValue(VCheckedCheckBoxBorderThicknessProperty); set => SetValue(VCheckedCheckBoxBorderThicknessProperty, value); }
    public CornerRadius VCheckedCheckBoxCornerRadius { get => GetValue(VCheckedCheckBoxCornerRadiusProperty); set => SetValue(VCheckedCheckBoxCornerRadiusProperty, value); }
    public IBrush? VCheckedCheckIconForeground { get => GetValue(VCheckedCheckIconForegroundProperty); set => SetValue(VCheckedCheckIconForegroundProperty, value); }
    public double VCheckedIconHeight { get => GetValue(VCheckedIconHeightProperty); set => SetValue(VCheckedIconHeightProperty, value); }
    public double VCheckedIconWidth { get => GetValue(VCheckedIconWidthProperty); set => SetValue(VCheckedIconWidthProperty, value); }
    public bool VIsChecked { get => GetValue(VIsCheckedProperty); set => SetValue(VIsCheckedProperty, value); }
    public string? VMainText { get => GetValue(VMainTextProperty); set => SetValue(VMainTextProperty, value); }
    public double VMainTextFontSize { get => GetValue(VMainTextFontSizeProperty); set => SetValue(VMainTextFontSizeProperty, value); }
    public FontWeight VMainTextFontWeight { get => GetValue(VMainTextFontWeightProperty); set => SetValue(VMainTextFontWeightProperty, value); }
    public IBrush? VMainTextForeground { get => GetValue(VMainTextForegroundProperty); set => SetValue(VMainTextForegroundProperty, value); }
    public IBrush? VPointeroverUncheckedCheckBoxBorderBrush { get => GetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VPointeroverUncheckedCheckBoxBorderThickness { get => GetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty, value); }
    public IBrush? VUncheckedCheckBoxBackground { get => GetValue(VUncheckedCheckBoxBackgroundProperty); set => SetValue(VUncheckedCheckBoxBackgroundProperty, value); }
    public IBrush? VUncheckedCheckBoxBorderBrush { get => GetValue(VUncheckedCheckBoxBorderBrushProperty); set => SetValue(VUncheckedCheckBoxBorderBrushProperty, value); }
    public Thickness VUncheckedCheckBoxBorderThickness { get => GetValue(VUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VUncheckedCheckBoxBorderThicknessProperty, value); }

    private Control Construir()
    {
        marca = new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        caixa = new Border { Child = marca, VerticalAlignment = VerticalAlignment.Center };
        texto = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        fundo = new Border { Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { caixa, texto } } };
        Atualizar();
        return fundo;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsPointerOverProperty || change.Property.OwnerType == typeof(VCheckBoxWithText))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (fundo is null || caixa is null || marca is null || texto is null)
        {
            return;
        }
        var sobre = IsPointerOver && !VIsChecked;
        fundo.Background = VBackground ?? Brushes.Transparent;
        caixa.Width = VCheckBoxWidth;
        caixa.Height = VCheckBoxHeight;
        caixa.Margin = VCheckBoxMargin;
        caixa.CornerRadius = VCheckedCheckBoxCornerRadius;
        caixa.Background = VIsChecked ? VCheckedCheckBoxBackground : VUncheckedCheckBoxBackground;
        caixa.BorderBrush = VIsChecked ? VCheckedCheckBoxBorderBrush : (sobre ? VPointeroverUncheckedCheckBoxBorderBrush : null) ?? VUncheckedCheckBoxBorderBrush;
        caixa.BorderThickness = VIsChecked ? VCheckedCheckBoxBorderThickness : sobre ? VPointeroverUncheckedCheckBoxBorderThickness : VUncheckedCheckBoxBorderThickness;
        marca.Data = VCheckBoxIcon;
        marca.IsVisible = VIsChecked;
        marca.Fill = VCheckedCheckIconForeground;
        marca.Width = VCheckedIconWidth;
        marca.Height = VCheckedIconHeight;
        texto.Text = VMainText;
        texto.FontSize = VMainTextFontSize;
        texto.FontWeight = VMainTextFontWeight;
        texto.Foreground = VMainTextForeground;
    }
}
