/*
 * The navigation screen's own code only turns its two buttons into screen requests: Configurar
 * asks for the options screen and Voltar for the controller options. Whoever subscribes to
 * ShowScreenAction does the switching.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloMarcadorDeCovas;

/// <summary>
/// Navegação do marcador de covas: a operação ao vivo (implemento, velocidade, tempos, área, covas) sobre o mapa
/// </summary>
public partial class ApresentacaoNavegacaoMarcadorDeCovas : UserControl<ModuloApresentacaoNavegacaoMarcadorDeCovas, Void, Void>
{
    public ApresentacaoNavegacaoMarcadorDeCovas()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With no subscriber, both buttons do nothing.
    /// </summary>
    public event Action<TelasMarcadorDeCovas>? ShowScreenAction;

    private void Configurar_OnClick(object? sender, RoutedEventArgs e) =>
        ShowScreenAction?.Invoke(TelasMarcadorDeCovas.TelaApresentacaoConfiguracaoOpcaoMarcadorDeCovas);

    private void Voltar_OnClick(object? sender, RoutedEventArgs e) =>
        ShowScreenAction?.Invoke(TelasMarcadorDeCovas.TelaApresentacaoOpcoesControlador);
}
