// Stand-in for the maker's chart library: a plain speed gauge (a dial with Scale divisions up to MaxValor, a needle at Valor, and the value in km/h).
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace Solribex.Apresentacao.Graficos.Avalonia;

public class TachometerUI : Control
{
    public static readonly StyledProperty<float?> ValorProperty =
        AvaloniaProperty.Register<TachometerUI, float?>(nameof(Valor));
    public static readonly StyledProperty<float> MaxValorProperty =
        AvaloniaProperty.Register<TachometerUI, float>(nameof(MaxValor), defaultValue: 100f);
    public static readonly StyledProperty<float> ScaleProperty =
        AvaloniaProperty.Register<TachometerUI, float>(nameof(Scale), defaultValue: 5f);

    private const double Inicio = 135, Varredura = 270; // degrees, clockwise from the +X axis (screen coordinates)
    private static readonly ImmutableSolidColorBrush Destaque = new ImmutableSolidColorBrush(Color.FromRgb(0x43, 0xB6, 0xDB));
    private static readonly IPen Arco = new ImmutablePen(new ImmutableSolidColorBrush(Color.FromRgb(0x40, 0x40, 0x40)), 6);
    private static readonly IPen Marca = new ImmutablePen(Brushes.White, 2);
    private static readonly IPen Ponteiro = new ImmutablePen(Destaque, 4, lineCap: PenLineCap.Round);

    static TachometerUI() => AffectsRender<TachometerUI>(ValorProperty, MaxValorProperty, ScaleProperty);

    public float? Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }

    public float MaxValor { get => GetValue(MaxValorProperty); set => SetValue(MaxValorProperty, value); }

    /// <summary>Number of divisions of the dial.</summary>
    public float Scale { get => GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }

    protected override Size MeasureOverride(Size availableSize)
    {
        var lado = Math.Min(Math.Min(availableSize.Width, availableSize.Height), 160);
        return new Size(lado, lado);
    }

    public override void Render(DrawingContext contexto)
    {
        var raio = Math.Min(Bounds.Width, Bounds.Height) / 2 - 6;
        if (raio <= 10) return;
        var centro = new Point(Bounds.Width / 2, Bounds.Height / 2);
        Point NoArco(double fracao, double r)
        {
            var angulo = (Inicio + Varredura * fracao) * Math.PI / 180;
            return new Point(centro.X + r * Math.Cos(angulo), centro.Y + r * Math.Sin(angulo));
        }

        var arco = new StreamGeometry();
        using (var g = arco.Open())
        {
            g.BeginFigure(NoArco(0, raio), false);
            g.ArcTo(NoArco(1, raio), new Size(raio, raio), 0, true, SweepDirection.Clockwise);
            g.EndFigure(false);
        }
        contexto.DrawGeometry(null, Arco, arco);

        var maximo = MaxValor > 0 ? MaxValor : 1f;
        var divisoes = Math.Clamp((int)Math.Round(Scale), 1, 20);
        for (var i = 0; i <= divisoes; i++)
        {
            var fracao = (double)i / divisoes;
            contexto.DrawLine(Marca, NoArco(fracao, raio - 10), NoArco(fracao, raio));
            var rotulo = Texto((maximo * fracao).ToString("0", CultureInfo.CurrentCulture), raio / 8, Destaque);
            var ponto = NoArco(fracao, raio - 12 - rotulo.Height);
            contexto.DrawText(rotulo, new Point(ponto.X - rotulo.Width / 2, ponto.Y - rotulo.Height / 2));
        }

        var valor = Valor ?? 0f;
        contexto.DrawLine(Ponteiro, centro, NoArco(Math.Clamp(valor / maximo, 0, 1), raio - 16));
        contexto.DrawEllipse(Destaque, null, centro, 5, 5);

        var leitura = Texto($"{valor.ToString("0.0", CultureInfo.CurrentCulture)} km/h", raio / 5, Destaque);
        contexto.DrawText(leitura, new Point(centro.X - leitura.Width / 2, centro.Y + raio * 0.72));
    }

    private static FormattedText Texto(string texto, double tamanho, IBrush cor) =>
        new(texto, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, Typeface.Default, Math.Max(tamanho, 8), cor);
}
