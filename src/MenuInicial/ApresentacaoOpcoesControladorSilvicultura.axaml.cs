/*
 * Sets the app's default culture to Brazilian Portuguese, then waits for the view model to report
 * a DispositivoAplicativo before building the UI. When that property changes, the device's
 * language is mapped to a culture, the culture is applied app-wide, and the XAML is loaded under
 * that culture.
 */
using System.ComponentModel;
using System.Globalization;


using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial;

public partial class ApresentacaoOpcoesControladorSilvicultura : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoOpcoesControladorSilvicultura, Void, Void>
    {
    public ApresentacaoOpcoesControladorSilvicultura()
        {
        var culture = new CultureInfo("pt-BR");

        // Applies pt-BR by default until a device language is known.
        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;

        ModeloApresentacao.PropertyChanged -= ModeloApresentacao_PropertyChanged; // Desregistra o evento para evitar registros duplicados.
        ModeloApresentacao.PropertyChanged += ModeloApresentacao_PropertyChanged;
        }
    private void ModeloApresentacao_PropertyChanged(System.Object? sender,
    PropertyChangedEventArgs e)
        {
        if (e.PropertyName == nameof(ModeloApresentacao.DispositivoAplicativo))
            {
            var cultura = ObterCultureInfo();

            CultureInfo.DefaultThreadCurrentCulture = cultura;
            CultureInfo.DefaultThreadCurrentUICulture = cultura;

            // The XAML loads only after the culture is set, so localized text follows the chosen
            // language, and each later DispositivoAplicativo change loads it again.
            InitializeComponent();
            }
        }

    /// <summary>
    /// Returns pt-BR if the device, its parameters or its language is null, or if the language is
    /// unmapped; for example, Espanhol gives es-AR.
    /// </summary>
    private CultureInfo ObterCultureInfo()
        {
        if (this.ModeloApresentacao.DispositivoAplicativo?.Parametros?.Idioma != null)
            {
            switch (this.ModeloApresentacao.DispositivoAplicativo.Parametros.Idioma)
                {
                case Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.Portugues:
                    return new CultureInfo("pt-BR");
                case Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.Ingles:
                    return new CultureInfo("en-US");
                case Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos.EnumIdioma.Espanhol:
                    return new CultureInfo("es-AR");
                default:
                    return new CultureInfo("pt-BR");
                }
            }

        return new CultureInfo("pt-BR");
        }
    }
