// Stand-in for the maker's control library: a frame with an image, a value and its unit, and the title when expanded.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Frames;

public class InformationFrame : TemplatedControl
{
    public static readonly StyledProperty<object?> DadoProperty =
        AvaloniaProperty.Register<InformationFrame, object?>(nameof(Dado));
    public static readonly StyledProperty<double> DadoFontSizeProperty =
        AvaloniaProperty.Register<InformationFrame, double>(nameof(DadoFontSize), 25);
    public static readonly StyledProperty<string?> DadoStringProperty =
        AvaloniaProperty.Register<InformationFrame, string?>(nameof(DadoString));
    public static readonly StyledProperty<double> ImageHeightProperty =
        AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageHeight), 30);
    public static readonly StyledProperty<Thickness> ImageMarginProperty =
        AvaloniaProperty.Register<InformationFrame, Thickness>(nameof(ImageMargin));
    public static readonly StyledProperty<double> ImageWidthProperty =
        AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageWidth), 30);
    public static readonly StyledProperty<bool> IsExpandedProperty =
        AvaloniaProperty.Register<InformationFrame, bool>(nameof(IsExpanded));
    public static readonly StyledProperty<bool> MostrarFrameUnidadeProperty =
        AvaloniaProperty.Register<InformationFrame, bool>(nameof(MostrarFrameUnidade), true);
    public static readonly StyledProperty<IImage?> SourceImageProperty =
        AvaloniaProperty.Register<InformationFrame, IImage?>(nameof(SourceImage));
    public static readonly StyledProperty<string?> TextoTituloProperty =
        AvaloniaProperty.Register<InformationFrame, string?>(nameof(TextoTitulo));
    public static readonly StyledProperty<string?> TextoUnidadeProperty =
        AvaloniaProperty.Register<InformationFrame, string?>(nameof(TextoUnidade));
    public static readonly StyledProperty<UnidadeDado> UnidadeDadoProperty =
        AvaloniaProperty.Register<InformationFrame, UnidadeDado>(nameof(UnidadeDado));

    private Image? imagem;
    private TextBlock? titulo;
    private TextBlock? valor;
    private TextBlock? unidade;
    private string? textoValor;

    static InformationFrame()
    {
        BackgroundProperty.OverrideDefaultValue<InformationFrame>(new SolidColorBrush(Color.FromArgb(0xB2, 0, 0, 0)));
        ForegroundProperty.OverrideDefaultValue<InformationFrame>(Brushes.White);
    }

    public InformationFrame()
    {
        Template = new FuncControlTemplate<InformationFrame>((quadro, _) => quadro.Construir());
    }

    public object? Dado { get => GetValue(DadoProperty); set => SetValue(DadoProperty, value); }
    public double DadoFontSize { get => GetValue(DadoFontSizeProperty); set => SetValue(DadoFontSizeProperty, value); }
    public string? DadoString { get => GetValue(DadoStringProperty); set => SetValue(DadoStringProperty, value); }
    public double ImageHeight { get => GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }
    public Thickness ImageMargin { get => GetValue(ImageMarginProperty); set => SetValue(ImageMarginProperty, value); }
    public double ImageWidth { get => GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }
    public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
    public bool MostrarFrameUnidade { get => GetValue(MostrarFrameUnidadeProperty); set => SetValue(MostrarFrameUnidadeProperty, value); }
    public IImage? SourceImage { get => GetValue(SourceImageProperty); set => SetValue(SourceImageProperty, value); }
    public string? TextoTitulo { get => GetValue(TextoTituloProperty); set => SetValue(TextoTituloProperty, value); }
    public string? TextoUnidade { get => GetValue(TextoUnidadeProperty); set => SetValue(TextoUnidadeProperty, value); }
    public UnidadeDado UnidadeDado { get => GetValue(UnidadeDadoProperty); set => SetValue(UnidadeDadoProperty, value); }

    private Control Construir()
    {
        imagem = new Image { Stretch = Stretch.Uniform, VerticalAlignment = VerticalAlignment.Center };
        titulo = new TextBlock();
        valor = new TextBlock { VerticalAlignment = VerticalAlignment.Bottom };
        unidade = new TextBlock { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(6, 0, 0, 2) };
        var textos = new StackPanel
        {
            Margin = new Thickness(10, 0),
            VerticalAlignment = VerticalAlignment.Center,
            Children = { titulo, new StackPanel { Orientation = Orientation.Horizontal, Children = { valor, unidade } } }
        };
        Atualizar();
        return new Border
        {
            Padding = new Thickness(4, 6),
            [!Border.BackgroundProperty] = this[!BackgroundProperty],
            [!Border.CornerRadiusProperty] = this[!CornerRadiusProperty],
            Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { imagem, textos } }
        };
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == DadoProperty)
        {
            textoValor = Dado?.ToString();
        }
        else if (change.Property == DadoStringProperty)
        {
            textoValor = DadoString;
        }
        if (change.Property.OwnerType == typeof(InformationFrame))
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (imagem is null || titulo is null || valor is null || unidade is null)
        {
            return;
        }
        imagem.Source = SourceImage;
        imagem.Width = ImageWidth;
        imagem.Height = ImageHeight;
        imagem.Margin = ImageMargin;
        titulo.Text = TextoTitulo;
        titulo.IsVisible = IsExpanded;
        valor.Text = textoValor;
        valor.FontSize = DadoFontSize;
        unidade.Text = TextoUnidade;
        unidade.IsVisible = MostrarFrameUnidade && !string.IsNullOrEmpty(TextoUnidade);
    }
}
