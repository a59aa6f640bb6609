using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

public class ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas:
    Solribex.Apresentacao.Avalonia.Preview.UserControl<
        ModeloApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas,
        Void,
        Void
    >
{
    private readonly ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas;
    private readonly ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas;
    private readonly ApresentacaoRelatorioIrrigacaoBlocoDeValvulas apresentacaoRelatorioIrrigacaoBlocoDeValvulas;
    private readonly ApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas;


    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal SolribexTabControl BarraSeletorSilvicultura;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal SolribexTabItem ConfSilvicultura;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    internal ContentPresenter ConfiguracaoShown;
    public event Action<TelasIrrigacaoBlocoDeValvulas>? ShowScreenAction;

    public ApresentacaoConfiguracaoOpcaoIrrigacaoBlocoDeValvulas(
        ApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas,
        ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas,
        ApresentacaoRelatorioIrrigacaoBlocoDeValvulas apresentacaoRelatorioIrrigacaoBlocoDeValvulas,
        ApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas apresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas
    )
    {
        this.apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas = apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas;
        this.apresentacaoRelatorioIrrigacaoBlocoDeValvulas = apresentacaoRelatorioIrrigacaoBlocoDeValvulas;
        this.apresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas = apresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas;
        this.apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas = apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas;
        InitializeComponent();
        FuncaoShowConfiguracaoAction(TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas);
    }

    public void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas.ModeloApresentacao.SetMonitorDispositivos(monitor);
        apresentacaoRelatorioIrrigacaoBlocoDeValvulas.ModeloApresentacao.SetMonitorDispositivos(monitor);
    }

    private void SolribexTabControl_BarraSeletorIrrigacaoBlocoDeValvulas(object? sender, SelectionChangedEventArgs e)
    {
        if (sender is not SolribexTabControl solribexTabControl)
            return;
        
        switch (solribexTabControl.SelectedIndex)
        {
            case 0:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas);
                break;
            default:
                FuncaoShowConfiguracaoAction(TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas);
                break;
        }
        
    }

    private void VoltarButton_OnTapped(object? sender, TappedEventArgs e)
    {
        ShowScreenAction?.Invoke(TelasIrrigacaoBlocoDeValvulas.TelaApresentacaoNavegacaoIrrigacaoBlocoDeValvulas);
    }
    
    private void FuncaoShowConfiguracaoAction(TelasConfiguracaoIrrigacaoBlocoDeValvulas tela)
    {
        if (ConfiguracaoShown is null)
            return;
        
        switch (tela)
        {
            case TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoIrrigacaoBlocoDeValvulas;
                break;
            case TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas;
                break;
            case TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoRelatorioIrrigacaoBlocoDeValvulas:
                ConfiguracaoShown.Content = apresentacaoRelatorioIrrigacaoBlocoDeValvulas;
                break;
            case TelasConfiguracaoIrrigacaoBlocoDeValvulas.TelaApresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas:
                ConfiguracaoShown.Content = apresentacaoConfiguracaoDadosMapaTrabalhoIrrigacaoBlocoDeValvulas;
                break;
        }
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.0.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();
        BarraSeletorSilvicultura = nameScope?.Find<SolribexTabControl>("BarraSeletorSilvicultura");
        ConfSilvicultura = nameScope?.Find<SolribexTabItem>("ConfSilvicultura");
        ConfiguracaoShown = nameScope?.Find<ContentPresenter>("ConfiguracaoShown");
    }
}
