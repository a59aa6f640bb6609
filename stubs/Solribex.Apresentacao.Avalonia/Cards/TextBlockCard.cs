// Stand-in for the maker's control library: a card that shows a title and a value.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Cards;

public class TextBlockCard : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> BackgroundCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(BackgroundCard));
    public static readonly StyledProperty<string?> ContentCardProperty =
        AvaloniaProperty.Register<TextBlockCard, string?>(nameof(ContentCard));
    public static readonly StyledProperty<IBrush?> ForegroundContentCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundContentCard), Brushes.White);
    public static readonly StyledProperty<IBrush?> ForegroundTitleCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundTitleCard), Brushes.White);
    public static readonly StyledProperty<double> SizeFontCardProperty =
        AvaloniaProperty.Register<TextBlockCard, double>(nameof(SizeFontCard), 23);
    public static readonly StyledProperty<string?> TitleCardProperty =
        AvaloniaProperty.Register<TextBlockCard, string?>(nameof(TitleCard));

    public TextBlockCard()
    {
        Template = new FuncControlTemplate<TextBlockCard>((cartao, _) => new Border
        {
            Padding = new Thickness(16, 10),
            [!Border.BackgroundProperty] = cartao[!BackgroundCardProperty],
            [!Border.CornerRadiusProperty] = cartao[!CornerRadiusProperty],
            Child = new StackPanel
            {
                Spacing = 6,
                Children =
                {
                    new TextBlock
                    {
                        [!TextBlock.TextProperty] = cartao[!TitleCardProperty],
                        [!TextBlock.ForegroundProperty] = cartao[!ForegroundTitleCardProperty],
                        [!TextBlock.FontSizeProperty] = cartao[!SizeFontCardProperty]
                    },
                    new TextBlock
                    {
                        [!TextBlock.TextProperty] = cartao[!ContentCardProperty],
                        [!TextBlock.ForegroundProperty] = cartao[!ForegroundContentCardProperty],
                        [!TextBlock.FontSizeProperty] = cartao[!SizeFontCardProperty]
                    }
                }
            }
        });
    }

    public IBrush? BackgroundCard { get => GetValue(BackgroundCardProperty); set => SetValue(BackgroundCardProperty, value); }
    public string? ContentCard { get => GetValue(ContentCardProperty); set => SetValue(ContentCardProperty, value); }
    public IBrush? ForegroundContentCard { get => GetValue(ForegroundContentCardProperty); set => SetValue(ForegroundContentCardProperty, value); }
    public IBrush? ForegroundTitleCard { get => GetValue(ForegroundTitleCardProperty); set => SetValue(ForegroundTitleCardProperty, value); }
    public double SizeFontCard { get => GetValue(SizeFontCardProperty); set => SetValue(SizeFontCardProperty, value); }
    public string? TitleCard { get => GetValue(TitleCardProperty); set => SetValue(TitleCardProperty, value); }
}
