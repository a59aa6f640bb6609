// Stand-in for the maker's map library: a plain map that draws positions (metres) as dots, with zoom, aerial view and navigation mode.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia;

/// <summary>
/// Draws the dots a derived map gives it (<see cref="Pontos"/>), north up. Starts in aerial view (everything fitted,
/// refitted at each drawing) until ZoomIn/ZoomOut changes the scale; VistaAerea returns to it. In NavigationMode the
/// view is centred on <see cref="Seguido"/>. PerspectiveMode is only shown as a label.
/// </summary>
public class MapaShapeSkia : Control
{
    public static readonly StyledProperty<bool> NavigationModeProperty =
        AvaloniaProperty.Register<MapaShapeSkia, bool>(nameof(NavigationMode));
    public static readonly StyledProperty<bool> PerspectiveModeProperty =
        AvaloniaProperty.Register<MapaShapeSkia, bool>(nameof(PerspectiveMode));

    private const double Passo = 1.5;
    private static readonly IBrush Fundo = new SolidColorBrush(Color.FromRgb(0x10, 0x10, 0x10)).ToImmutable();
    private double escala = 1; // pixels per metre
    private Posicao centro;
    private bool vistaAerea = true;

    static MapaShapeSkia() => AffectsRender<MapaShapeSkia>(NavigationModeProperty, PerspectiveModeProperty);

    public MapaShapeSkia() => ClipToBounds = true;

    public bool NavigationMode { get => GetValue(NavigationModeProperty); set => SetValue(NavigationModeProperty, value); }

    public bool PerspectiveMode { get => GetValue(PerspectiveModeProperty); set => SetValue(PerspectiveModeProperty, value); }

    public void ZoomIn() => Escalar(Passo);

    public void ZoomOut() => Escalar(1 / Passo);

    public void VistaAerea()
    {
        vistaAerea = true;
        InvalidateVisual();
    }

    /// <summary>The dots to draw, in drawing order.</summary>
    protected virtual IEnumerable<(Posicao Posicao, IBrush Cor, double Raio)> Pontos() => [];

    /// <summary>Where NavigationMode centres the view, if anywhere.</summary>
    protected virtual Posicao? Seguido => null;

    public override void Render(DrawingContext contexto)
    {
        var tamanho = Bounds.Size;
        contexto.FillRectangle(Fundo, new Rect(tamanho));
        List<(Posicao Posicao, IBrush Cor, double Raio)> pontos;
        try { pontos = Pontos().ToList(); }
        catch (InvalidOperationException) { pontos = []; } // a collection changed while being read: its change notice redraws

        if (vistaAerea && pontos.Count > 0) Ajustar(pontos, tamanho);
        if (NavigationMode && Seguido is { } seguido) centro = seguido;

        foreach (var (p, cor, raio) in pontos)
        {
            var tela = new Point(tamanho.Width / 2 + (p.X - centro.X) * escala, tamanho.Height / 2 - (p.Y - centro.Y) * escala);
            contexto.DrawEllipse(cor, null, tela, raio, raio);
        }

        var rotulos = string.Join("  ", new[] { NavigationMode ? "Navegação" : null, PerspectiveMode ? "Perspectiva" : null }.OfType<string>());
        if (rotulos.Length > 0)
            contexto.DrawText(new FormattedText(rotulos, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, Typeface.Default, 14, Brushes.White), new Point(8, 8));
    }

    private void Escalar(double fator)
    {
        vistaAerea = false;
        escala = Math.Clamp(escala * fator, 1e-4, 1e4);
        InvalidateVisual();
    }

    private void Ajustar(List<(Posicao Posicao, IBrush Cor, double Raio)> pontos, Size tamanho)
    {
        double minX = pontos.Min(p => p.Posicao.X), maxX = pontos.Max(p => p.Posicao.X);
        double minY = pontos.Min(p => p.Posicao.Y), maxY = pontos.Max(p => p.Posicao.Y);
        centro = new Posicao((minX + maxX) / 2, (minY + maxY) / 2);
        var ajuste = 0.9 * Math.Min(tamanho.Width / Math.Max(maxX - minX, 20), tamanho.Height / Math.Max(maxY - minY, 20));
        if (ajuste > 0 && double.IsFinite(ajuste)) escala = ajuste;
    }
}
