/*
 * Host view that swaps the subsolagem screens in its ScreenShown slot. The constructor routes the
 * navigation view's ShowScreenAction and the model's MonitorInicializado to
 * FuncaoShowScreenAction. Once the monitor is initialized, the navigation view is shown first and
 * the position sensor is started after it. A later tap on the navigation view asks the model to go
 * back.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSubsolagem;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSubsolagem;

public class ApresentacaoSilviculturaSubsolagem : UserControl<ModeloApresentacaoSilviculturaSubsolagem, SessaoDoDispositivo, Nothing>
{
    private readonly ApresentacaoNavegacaoSubsolagem apresentacaoNavegacaoSubsolagem;

    internal ContentControl ScreenShown;
    
    public ApresentacaoSilviculturaSubsolagem(ApresentacaoNavegacaoSubsolagem apresentacaoNavegacaoSubsolagem)
    {
        // Runs first so ScreenShown is resolved before any screen request can arrive.
        InitializeComponent();
        this.apresentacaoNavegacaoSubsolagem = apresentacaoNavegacaoSubsolagem;
        this.apresentacaoNavegacaoSubsolagem.ShowScreenAction += FuncaoShowScreenAction;
        this.ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
    }
    
    private void OnMonitorInicializado(object? sender, EventArgs e)
    {
        FuncaoShowScreenAction(TelasSubsolagem.TelaApresentacaoNavegacaoSubsolagem);
        this.ModeloApresentacao.InitializeSensorPosicao();
    }
    
    private void FuncaoShowScreenAction(TelasSubsolagem tela)
    {
        switch (tela)
        {
            case TelasSubsolagem.TelaApresentacaoNavegacaoSubsolagem:
                ScreenShown.Content = this.apresentacaoNavegacaoSubsolagem;
                break;
            case TelasSubsolagem.TelaApresentacaoConfiguracaoSubsolagem:
                // A configuration request leaves the current content unchanged.
                break;
            case TelasSubsolagem.TelaApresentacaoOpcoesControlador:
                this.ModeloApresentacao.FuncaoVoltar();
                break;
        }
    }
    
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
        ScreenShown = this.FindNameScope()?.Find<ContentControl>("ScreenShown");
    }
}
