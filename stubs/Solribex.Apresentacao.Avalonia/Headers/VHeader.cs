// Stand-in for the maker's control library: the screen's top bar with its text, the signal icons and the Solribex icon.
using System.Collections;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<VerticalAlignment> VButtonIconOneVerticalAlignmentProperty =
        AvaloniaProperty.Register<VHeader, VerticalAlignment>(nameof(VButtonIconOneVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty =
        AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
    public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground), Brushes.White);
    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));
    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));
    public static readonly StyledProperty<double> VButtonSolribexHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), 50);
    public static readonly StyledProperty<string?> VFirstTextProperty =
        AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
    public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground));
    public static readonly StyledProperty<double> VHeaderHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), 64);
    public static readonly StyledProperty<double> VIconsPartWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), double.NaN);
    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible), true);
    public static readonly StyledProperty<IEnumerable?> VSignalIconsProperty =
        AvaloniaProperty.Register<VHeader, IEnumerable?>(nameof(VSignalIcons));
    public static readonly StyledProperty<double> VTextsFontSizeProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 22);
    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty =
        AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VTextsForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VTextsForeground), Brushes.White);
    public static readonly StyledProperty<double> VTextsWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);

    public VHeader()
    {
        Template = new FuncControlTemplate<VHeader>((cabecalho, _) => cabecalho.Construir());
    }

    public VerticalAlignment VButtonIconOneVerticalAlignment { get => GetValue(VButtonIconOneVerticalAlignmentProperty); set => SetValue(VButtonIconOneVerticalAlignmentProperty, value); }
    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush? VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
    public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    public IBrush? VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
    public IEnumerable? VSignalIcons { get => GetValue(VSignalIconsProperty); set => SetValue(VSignalIconsProperty, value); }
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }
    public IBrush? VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }

    private Control Construir()
    {
        var sinais = new ItemsControl
        {
            Template = new FuncControlTemplate<ItemsControl>((_, _) => new ItemsPresenter()),
            ItemsPanel = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 }),
            VerticalAlignment = VerticalAlignment.Center,
            [!ItemsControl.ItemsSourceProperty] = this[!VSignalIconsProperty]
        };
        var solribex = new Border
        {
            Margin = new Thickness(16, 0),
            [!Border.BackgroundProperty] = this[!VButtonNormalBackgroundProperty],
            Child = new Path
            {
                Stretch = Stretch.Uniform,
                [!Path.DataProperty] = this[!VButtonIconTwoProperty],
                [!Path.FillProperty] = this[!VButtonIconTwoForegroundProperty],
                [!Path.HeightProperty] = this[!VButtonSolribexHeightProperty]
            }
        };
        var icones = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            [!StackPanel.VerticalAlignmentProperty] = this[!VButtonIconOneVerticalAlignmentProperty],
            [!StackPanel.WidthProperty] = this[!VIconsPartWidthProperty],
            Children = { sinais, solribex }
        };
        DockPanel.SetDock(icones, Dock.Right);
        var texto = new TextBlock
        {
            Margin = new Thickness(24, 0),
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            [!TextBlock.TextProperty] = this[!VFirstTextProperty],
            [!TextBlock.IsVisibleProperty] = this[!VIsFirstTextVisibleProperty],
            [!TextBlock.WidthProperty] = this[!VTextsWidthProperty],
            [!TextBlock.FontSizeProperty] = this[!VTextsFontSizeProperty],
            [!TextBlock.FontWeightProperty] = this[!VTextsFontWeightProperty],
            [!TextBlock.ForegroundProperty] = this[!VTextsForegroundProperty]
        };
        return new Border
        {
            [!Border.BackgroundProperty] = this[!VHeaderBackgroundProperty],
            [!Border.HeightProperty] = this[!VHeaderHeightProperty],
            Child = new DockPanel { Children = { icones, texto } }
        };
    }
}
