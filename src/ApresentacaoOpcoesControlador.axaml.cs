/*
 * Picks the display culture for an options view from the language setting of the presented
 * application device, and loads the view's XAML only once that setting arrives. The constructor
 * sets pt-BR as the default culture and hooks the model's change events. Each
 * DispositivoAplicativo change then resets the default culture and reloads the XAML, so the markup
 * loads under the chosen language.
 */
using System.ComponentModel;
using System.Globalization;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;

public class ApresentacaoOpcoesControlador
    : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoOpcoesControlador, Void, Void>
{
    public ApresentacaoOpcoesControlador()
    {
        var culture = new CultureInfo("pt-BR");

        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;

        // Removing the handler before adding it keeps a single subscription, so one change never
        // runs the handler twice.
        this.ModeloApresentacao.PropertyChanged -= ModeloApresentacao_PropertyChanged;
        this.ModeloApresentacao.PropertyChanged += ModeloApresentacao_PropertyChanged;
    }

    private void ModeloApresentacao_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a DispositivoAplicativo change picks a new culture; changes to other properties are
        // ignored.
        if ("DispositivoAplicativo" != e.PropertyName)
            return;

        var cultureInfo = this.ObterCultureInfo();

        CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
        CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;

        // Runs after the culture is set so the markup loads under it.
        this.InitializeComponent();
    }

    private CultureInfo ObterCultureInfo()
    {
        if (this.ModeloApresentacao.DispositivoAplicativo?.Parametros?.Idioma == null)
            return new CultureInfo("pt-BR");

        // ADAPTATIVO, ESPECIFICO, AUTO_DETECTADO and any unlisted value fall through to the pt-BR
        // default below.
        switch(this.ModeloApresentacao.DispositivoAplicativo.Parametros.Idioma)
        {
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.ADAPTATIVO:
                break;
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.PORTUGUES_BRASIL:
                return new CultureInfo("pt-BR");
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.INGLES_EUA:
                return new CultureInfo("en-US");
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.ESPANHOL_ARGENTINA:
                return new CultureInfo("es-AR");
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.ESPECIFICO:
                break;
            case Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.AUTO_DETECTADO:
                break;
        }

        return new CultureInfo("pt-BR");
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);
    }
}
