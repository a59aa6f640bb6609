/*
 * Sets the process-wide default culture from the device language chosen in the presentation model,
 * then loads this control's XAML. The constructor first applies pt-BR as the default and
 * subscribes to the model's property changes. In the code shown, the XAML is loaded only when the
 * DispositivoAplicativo property changes: the culture is reset and InitializeComponent runs again.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;
using static Avalonia.Controls.NameScopeExtensions;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo;

public class ApresentacaoOpcoesControladorSilvicultura : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoOpcoesControladorSilvicultura, Void, Void>
{
    internal Button BotaoVoltar;

    public ApresentacaoOpcoesControladorSilvicultura()
    {
        var newCulture = new CultureInfo("pt-BR");
        CultureInfo.DefaultThreadCurrentCulture = newCulture;
        CultureInfo.DefaultThreadCurrentUICulture = newCulture;

        // Removing the handler before adding it keeps it attached at most once.
        ModeloApresentacao.PropertyChanged -= ModeloApresentacao_PropertyChanged;
        ModeloApresentacao.PropertyChanged += ModeloApresentacao_PropertyChanged;
    }

    private void ModeloApresentacao_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Every other property change is ignored, so the culture and XAML reload happen only when
        // the device changes.
        if (e.PropertyName != nameof(ModeloApresentacao.DispositivoAplicativo))
            return;

        var cultura = ObterCultureInfo();
        CultureInfo.DefaultThreadCurrentCulture = cultura;
        CultureInfo.DefaultThreadCurrentUICulture = cultura;

        InitializeComponent();
    }

    private CultureInfo ObterCultureInfo()
    {
        // If any link in the chain is null, or the language has no culture mapping, the method
        // falls through to pt-BR.
        if (ModeloApresentacao.DispositivoAplicativo?.Parametros?.Idioma is not null)
            switch(ModeloApresentacao!.DispositivoAplicativo.Parametros.Idioma)
            {
                case EnumIdioma.AplicativoSilvicultura:
                    break;
                case EnumIdioma.PortugueseBRportuguBrasil:
                    return new CultureInfo("pt-BR");
                case EnumIdioma.English:
                    return new CultureInfo("en-US");
                case EnumIdioma.EspanolArgentina:
                    return new CultureInfo("es-AR");
                case EnumIdioma.VectorPulverizacao:
                    break;
                case EnumIdioma.VectorSilvicultura:
                    break;
                default:
                    break;
            }

        // Retorne um valor padrão se necessário
        return new CultureInfo("pt-BR"); 
    }

    /// <summary>
    /// With loadXaml false, the XAML is not loaded but BotaoVoltar is still looked up. It is null
    /// when no name scope or no matching element exists.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
       if(loadXaml)
            AvaloniaXamlLoader.Load(this);
        BotaoVoltar = this.FindNameScope()?.Find<Button>("BotaoVoltar");
    }
}
