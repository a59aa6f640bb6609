// Stand-in helper for the maker's input controls (internal): the description and framed text box they all show.
using System.Globalization;
using System.Numerics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

/// <summary>
/// Builds a description above a framed TextBox and keeps them in step with the owner's V* properties (found by name,
/// so each control declares only its own). Typed text that parses is written to the value property
/// (SetCurrentValue, so TwoWay bindings stay), invalid text leaves it unchanged, and a new value is shown as text.
/// With <c>Corrigir</c> set, leaving the box rewrites the text from the value.
/// </summary>
internal sealed class CampoDeTexto
{
    private readonly Control dono;
    private readonly AvaloniaProperty valor;
    private readonly Func<string, (bool Ok, object? Valor)> ler;
    private readonly TextBlock descricao = new() { TextWrapping = TextWrapping.Wrap };
    private readonly Border moldura = new();
    private readonly TextBox texto = new()
    {
        BorderThickness = new Thickness(0),
        Background = Brushes.Transparent,
        VerticalAlignment = VerticalAlignment.Stretch,
        VerticalContentAlignment = VerticalAlignment.Center,
    };
    private bool escrevendo;
    private bool mostrando;

    internal CampoDeTexto(Control dono, AvaloniaProperty valor, Func<string, (bool Ok, object? Valor)> ler)
    {
        this.dono = dono;
        this.valor = valor;
        this.ler = ler;
        moldura.Child = texto;
        Raiz = new StackPanel { Spacing = 4, Children = { descricao, moldura } };
        dono.PropertyChanged += (_, e) =>
        {
            if (e.Property == valor) { if (!escrevendo) Mostrar(); }
            else if (e.Property.Name.StartsWith('V')) Atualizar();
        };
        texto.TextChanged += (_, _) => Ler();
        texto.GotFocus += (_, _) => Atualizar();
        texto.LostFocus += (_, _) =>
        {
            if (Obter("Corrigir") is true) Mostrar();
            Atualizar();
        };
        Mostrar();
        Atualizar();
    }

    internal StackPanel Raiz { get; }

    /// <summary>Parses with the current culture, then the invariant one.</summary>
    internal static (bool Ok, object? Valor) Numero<T>(string texto, NumberStyles estilo) where T : INumberBase<T> =>
        T.TryParse(texto, estilo, CultureInfo.CurrentCulture, out var v) || T.TryParse(texto, estilo, CultureInfo.InvariantCulture, out v)
            ? (true, v)
            : (false, null);

    private void Ler()
    {
        if (mostrando) return;
        var (ok, lido) = ler(texto.Text ?? "");
        if (!ok) return;
        escrevendo = true;
        try { dono.SetCurrentValue(valor, lido); }
        finally { escrevendo = false; }
    }

    private void Mostrar()
    {
        var atual = dono.GetValue(valor);
        var novo = atual is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : atual?.ToString() ?? "";
        if (novo == texto.Text) return;
        mostrando = true;
        try { texto.Text = novo; }
        finally { mostrando = false; }
    }

    private void Atualizar()
    {
        var foco = texto.IsFocused;
        object? ComFoco(string nome) => (foco ? Obter(nome + "Focus") : null) ?? Obter(nome);

        descricao.Text = Obter("VDescriptionText") as string;
        descricao.IsVisible = Obter("VIsDescriptionVisible") is not false && !string.IsNullOrEmpty(descricao.Text);
        Aplicar(descricao, TextBlock.FontSizeProperty, Obter("VDescriptionFontSize"));
        Aplicar(descricao, TextBlock.FontWeightProperty, Obter("VDescriptionFontWeight"));
        Aplicar(descricao, TextBlock.ForegroundProperty, Obter("VDescriptionForeground"));
        Aplicar(descricao, TextBlock.BackgroundProperty, Obter("VDescriptionBackground"));

        Aplicar(moldura, Border.BackgroundProperty, ComFoco("VBackground"));
        Aplicar(moldura, Border.BorderBrushProperty, ComFoco("VBorderBrush"));
        Aplicar(moldura, Border.BorderThicknessProperty, ComFoco("VBorderThickness") ?? new Thickness(2));
        Aplicar(moldura, Border.CornerRadiusProperty, Obter("VCornerRadius") ?? new CornerRadius(8));
        Aplicar(moldura, Layoutable.HeightProperty, Obter("VHeight"));
        Aplicar(Raiz, Layoutable.WidthProperty, Obter("VWidth"));

        Aplicar(texto, TextBox.FontSizeProperty, Definido("VTextFontSize") ?? Obter("VContentFontSize"));
        Aplicar(texto, TextBox.FontWeightProperty, Obter("VContentFontWeight"));
        Aplicar(texto, TextBox.ForegroundProperty, ComFoco("VTextForeground"));
        Aplicar(texto, TextBox.WatermarkProperty, Obter("VTextWatermark"));
    }

    private AvaloniaProperty? Propriedade(string nome) => AvaloniaPropertyRegistry.Instance.FindRegistered(dono, nome);

    private object? Obter(string nome) => Propriedade(nome) is { } p ? dono.GetValue(p) : null;

    private object? Definido(string nome) => Propriedade(nome) is { } p && dono.IsSet(p) ? dono.GetValue(p) : null;

    private static void Aplicar(AvaloniaObject alvo, AvaloniaProperty propriedade, object? v)
    {
        if (v is null) alvo.ClearValue(propriedade);
        else alvo.SetValue(propriedade, v);
    }
}
