/*
 * Navigation view for the subsolagem module. Its tap handler raises ShowScreenAction with the
 * controller-options screen, and whichever host subscribes decides what that request does.
 */
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSubsolagem;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSubsolagem;

public class ApresentacaoNavegacaoSubsolagem : UserControl<ModuloApresentacaoNavegacaoSubsolagem, Nothing, Nothing>
{
    public ApresentacaoNavegacaoSubsolagem()
    {
        InitializeComponent();
    }
    
    public event Action<TelasSubsolagem> ShowScreenAction;

    /// <summary>
    /// The event is raised only when at least one subscriber exists, so with none the tap is
    /// ignored.
    /// </summary>
    private void InputElement_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasSubsolagem.TelaApresentacaoOpcoesControlador);
    }
    
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
