/*
 * Builds the irrigation valve-block navigation screen in code. The header holds an options
 * expander, four time readouts and a speedometer. The body holds information frames, power and
 * simulation buttons, a map, a valve sensor strip and a view menu. InitializeComponent creates and
 * binds every control and assigns the fields. VConstrutor and
 * VRegistrarPropriedadesAApresentacaoParaBinds read those fields directly, so InitializeComponent
 * must run first. Tap handlers pass screen changes and simulation toggles to
 * MControle.RealizarAcao, while the view buttons change the map itself.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Apresentacao.Avalonia.IrrigationSensor;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using ShapePath = Avalonia.Controls.Shapes.Path;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas;

public partial class ApresentacaoNavegacaoIrrigacaoBlocoDeValvulas :
    UserControl<ModuloApresentacaoNavegacaoIrrigacaoBlocoDeValvulas, Void, Void>
{
    /// <summary>
    /// Base asset URI; CarregarImagem appends a bare file name to it.
    /// </summary>
    private const string CaminhoDosRecursos = "avares://Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo/Assets/";

    /// <summary>
    /// One shared font instance is reused by every text element built here.
    /// </summary>
    private static readonly FontFamily FonteRoboto = new FontFamily("Roboto");

    /// <summary>
    /// These fields are set in InitializeComponent and also registered under the same names in the
    /// name scope; handlers and overrides use the fields, not name lookups.
    /// </summary>
    private ButtonContentExpander ExpanderSupEsquerdo;
    private InformationFrame Frame1;
    private InformationFrame Frame2;
    private InformationFrame Frame3;
    private InformationFrame Frame4;
    private InformationFrame Frame5A;
    private InformationFrame Frame6A;
    private InformationFrame Frame4A;
    private MapaShapeMaquinaUISkia MapaShapeMaquinaUiComponent;
    private VIrrigationSensor IrrigationSensor;
    private ButtonContentExpander MenuVistaExpander;

    /// <summary>
    /// Header columns 110+171+717+35+212+35 add up to 1280, and the outer rows 110+690 add up to
    /// 800, matching the fixed root size, so the Viewbox scales a single 1280x800 layout. Body
    /// children share one grid cell and are placed by alignment. The side and button panels use
    /// ZIndex 1 to stay above the map border added after them. The name scope is attached and
    /// completed only after the last Register call.
    /// </summary>
    private void InitializeComponent()
    {
        var escopoDeNomes = new NameScope();

        // Cabeçalho: menu superior, tempos e tacômetro
        var cabecalho = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            ColumnDefinitions = new ColumnDefinitions("110,171,717,35,212,35")
        };
        Grid.SetRow(cabecalho, 0);

        var painelSuperiorEsquerdo = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            ZIndex = 1
        };
        Grid.SetColumn(painelSuperiorEsquerdo, 0);

        ExpanderSupEsquerdo = new ButtonContentExpander
        {
            Name = "ExpanderSupEsquerdo",
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Right,
            CbBackgroundChecked = Brush.Parse("#B2000000"),
            CbBackgroundUnchecked = Brush.Parse("#B2000000"),
            CbCheckedIconForeground = Brush.Parse("#FF9DFDFF"),
            CbUncheckedIconForeground = Brush.Parse("#FF9DFDFF"),
            ExpandDirection = ButtonExpandDirection.Right,
            IconForeground = Brush.Parse("#FF9DFDFF"),
            OpenLength = 320
        };
        ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbCheckedIconProperty, this.FindResource("IconOpcoesAberto"));
        ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbUncheckedIconProperty, this.FindResource("IconOpcoesFechado"));
        escopoDeNomes.Register("ExpanderSupEsquerdo", ExpanderSupEsquerdo);

        var painelOpcoes = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Orientation = Orientation.Horizontal
        };

        var botaoConfiguracao = CriarBotaoSemBorda(100);
        var iconeConfiguracao = CriarIcone("EngrenagemPressionado");
        iconeConfiguracao.Width = 55;
        iconeConfiguracao.Height = 50;
        iconeConfiguracao.Margin = new Thickness(0);
        botaoConfiguracao.Content = iconeConfiguracao;
        botaoConfiguracao.Tapped += Configuracao_OnTapped;
        painelOpcoes.Children.Add(botaoConfiguracao);

        var botaoVoltar = CriarBotaoSemBorda(100);
        var iconeVoltar = CriarIcone("IconVoltar");
        iconeVoltar.HorizontalAlignment = HorizontalAlignment.Center;
        iconeVoltar.VerticalAlignment = VerticalAlignment.Center;
        botaoVoltar.Content = iconeVoltar;
        botaoVoltar.Tapped += VoltarButton_OnTapped;
        painelOpcoes.Children.Add(botaoVoltar);

        ExpanderSupEsquerdo.Items.Add(painelOpcoes);
        painelSuperiorEsquerdo.Children.Add(ExpanderSupEsquerdo);
        cabecalho.Children.Add(painelSuperiorEsquerdo);

        var gradeTempos = new Grid
        {
            Margin = new Thickness(0, 10, 0, 10),
            ColumnDefinitions = new ColumnDefinitions("*,*,*,*"),
            RowDefinitions = new RowDefinitions("*,*")
        };
        Grid.SetColumn(gradeTempos, 2);
        gradeTempos.Children.Add(CriarTextoTitulo("Parado", 0));
        gradeTempos.Children.Add(CriarTextoTempo("MDadosApresentacao.MDadosTrabalho.TempoParado", 0));
        gradeTempos.Children.Add(CriarTextoTitulo("Translado", 1));
        gradeTempos.Children.Add(CriarTextoTempo("MDadosApresentacao.MDadosTrabalho.TempoTranslado", 1));
        gradeTempos.Children.Add(CriarTextoTitulo("Trabalhado", 2));
        gradeTempos.Children.Add(CriarTextoTempo("MDadosApresentacao.MDadosTrabalho.TempoTrabalhado", 2));
        gradeTempos.Children.Add(CriarTextoTitulo("Total", 3));
        gradeTempos.Children.Add(CriarTextoTempo("MDadosApresentacao.TempoTotal", 3));
        cabecalho.Children.Add(gradeTempos);

        var tacometro = new TachometerUI
        {
            MaxValor = 50f,
            Scale = 6f
        };
        Grid.SetColumn(tacometro, 4);
        tacometro.Bind(TachometerUI.ValorProperty, new Binding("MDadosApresentacao.MDispositivo.Estado.Velocidade")
        {
            Converter = ConvertersSilvicultura.KilometerPerHourToFloatConverter,
            Mode = BindingMode.OneWay
        });
        cabecalho.Children.Add(tacometro);

        // Corpo: quadros de informação, botões, mapa e sensores
        var corpo = new Grid
        {
            Background = Brush.Parse("#FF90EE90")
        };
        Grid.SetRow(corpo, 1);

        var painelEsquerdo = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            ZIndex = 1
        };

        Frame1 = CriarQuadroInformacao("Frame1", "Área Trabalhada", "IconAreaTrabSensorDeMudas.png", new Thickness(10, 0, 0, 0));
        Frame1.Bind(InformationFrame.DadoStringProperty, new Binding("MDadosApresentacao.MDadosTrabalho.AreaTrabalhada") { StringFormat = "{0:F2}" });
        Frame1.TextoUnidade = "ha";
        Frame1.UnidadeDado = UnidadeDado.Padrao;
        Frame1.Tapped += Frame_OnTapped;
        escopoDeNomes.Register("Frame1", Frame1);
        painelEsquerdo.Children.Add(Frame1);

        Frame2 = CriarQuadroInformacao("Frame2", "Rendimento", "IconRendimientoSensorDeMudas.png", new Thickness(10, 15, 0, 0));
        Frame2.Bind(InformationFrame.DadoStringProperty, new Binding("MDadosApresentacao.Rendimento") { StringFormat = "{0:F2}" });
        Frame2.TextoUnidade = "ha/h";
        Frame2.UnidadeDado = UnidadeDado.Padrao;
        Frame2.Tapped += Frame_OnTapped;
        escopoDeNomes.Register("Frame2", Frame2);
        painelEsquerdo.Children.Add(Frame2);

        Frame3 = CriarQuadroInformacao("Frame3", "Litros Gastos", "IconLitrosGastos.png", new Thickness(10, 0, 0, 0));
        Frame3.Bind(InformationFrame.DadoProperty, new Binding("MDadosApresentacao.MDadosTrabalho.LitrosGastos") { StringFormat = "{0:F2}" });
        Frame3.DadoString = "0";
        Frame3.TextoUnidade = "l";
        Frame3.Tapped += Frame_OnTapped;
        escopoDeNomes.Register("Frame3", Frame3);
        painelEsquerdo.Children.Add(Frame3);

        Frame4 = CriarQuadroInformacao("Frame4", "Plantas Irrigadas", "IconTotalDeMudasSensorDeMudas.png", new Thickness(10, 0, 0, 0));
        Frame4.Bind(InformationFrame.DadoProperty, new Binding("MDadosApresentacao.MDadosTrabalho.PlantasIrrigadas") { StringFormat = "{0:F2}" });
        Frame4.Tapped += Frame_OnTapped;
        escopoDeNomes.Register("Frame4", Frame4);
        painelEsquerdo.Children.Add(Frame4);

        corpo.Children.Add(painelEsquerdo);

        var painelDireito = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            ZIndex = 1
        };

        Frame5A = CriarQuadroInformacao("Frame5A", "Valvula Ligada Real", "IconRaioTeorico.png", new Thickness(10, 0, 0, 0));
        Frame5A.Bind(InformationFrame.DadoProperty, new Binding("ValvulaLigadaReal"));
        Frame5A.TextoUnidade = "m";
        escopoDeNomes.Register("Frame5A", Frame5A);
        painelDireito.Children.Add(Frame5A);

        Frame6A = CriarQuadroInformacao("Frame6A", "Valvula Ligada Simulada", "IconRaioTeorico.png", new Thickness(10, 0, 0, 0));
        Frame6A.Bind(InformationFrame.DadoProperty, new Binding("ValvulaLigadaSimulada"));
        Frame6A.TextoUnidade = "m";
        escopoDeNomes.Register("Frame6A", Frame6A);
        painelDireito.Children.Add(Frame6A);

        Frame4A = CriarQuadroInformacao("Frame4A", "Raio Teórico", "IconRaioTeorico.png", new Thickness(10, 0, 0, 0));
        Frame4A.Bind(InformationFrame.DadoProperty, new Binding("MDadosApresentacao.MConfiguracao.RaioTeorico") { StringFormat = "{0:F2}" });
        Frame4A.TextoUnidade = "m";
        escopoDeNomes.Register("Frame4A", Frame4A);
        painelDireito.Children.Add(Frame4A);

        corpo.Children.Add(painelDireito);

        var painelBotoes = new StackPanel
        {
            Margin = new Thickness(0, 0, 15, 100),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1
        };

        var botaoLigar = CriarBotaoLigacao("IconPower", 100);
        botaoLigar.Bind(CustomButton.CommandProperty, new Binding("MDadosApresentacao.ComandoLigar"));
        botaoLigar.Bind(CustomButton.IsCheckedProperty, new Binding("MDadosApresentacao.MDispositivo.Estado.Ligado"));
        painelBotoes.Children.Add(botaoLigar);

        var botaoSimulacao = CriarBotaoLigacao("EngrenagemPressionado", 25);
        botaoSimulacao.Tapped += BotaoSimulacao_OnTapped;
        painelBotoes.Children.Add(botaoSimulacao);

        corpo.Children.Add(painelBotoes);

        MapaShapeMaquinaUiComponent = new MapaShapeMaquinaUISkia
        {
            Name = "MapaShapeMaquinaUiComponent",
            InvalidateDrawBoolean = true,
            QuantidadeMaximaGeometriasKdTree = 5000,
            UpdateSelectedVehicleStatus = true
        };
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.ColecaoDeInformacaoShapePontoProperty, new Binding("MColecaoDeInformacaoShapePonto"));
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.DispositivosTrabalhandoPorAplicacaoProperty, new Binding("MControle.MDadosAplicacao.MDispositivosTrabalhandoPorAplicacao"));
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.ImplementsProperty, new Binding("MControle.MDadosControladores.MImplementos") { Mode = BindingMode.OneWay });
        MapaShapeMaquinaUiComponent.Bind(MapaShapeSkia.NavigationModeProperty, new Binding("MDadosApresentacao.NavigationMode") { Mode = BindingMode.OneWay });
        MapaShapeMaquinaUiComponent.Bind(MapaShapeSkia.PerspectiveModeProperty, new Binding("MDadosApresentacao.PerspectiveMode") { Mode = BindingMode.OneWay });
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.SelectedVehicleProperty, new Binding("MControle.MDadosApresentacao.MDispositivoTrabalhandoPorAplicacao") { Mode = BindingMode.OneWay });
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.SetUpdateSelectedVehicleFloorLinesProperty, new Binding("MDadosApresentacao.SetUpdateSelectedVehicleFloorLines"));
        MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.VeiculosProperty, new Binding("MControle.MDadosApresentacao.MDispositivosTrabalhandoPorAplicacao") { Mode = BindingMode.OneWay });
        escopoDeNomes.Register("MapaShapeMaquinaUiComponent", MapaShapeMaquinaUiComponent);

        corpo.Children.Add(new Border
        {
            Background = Brush.Parse("#FF222222"),
            Child = MapaShapeMaquinaUiComponent
        });

        var botaoLigarSimulacao = new Button
        {
            Width = 230,
            Height = 60,
            Margin = new Thickness(0, 52, 24, 150),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Bottom,
            Background = Brush.Parse("#FF5DE4FF"),
            CornerRadius = new CornerRadius(54),
            Content = new Grid
            {
                Children =
                {
                    new TextBlock
                    {
                        Margin = new Thickness(30, 0, 0, 0),
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Center,
                        FontFamily = FonteRoboto,
                        FontSize = 22,
                        FontWeight = FontWeight.Bold,
                        Foreground = Brush.Parse("#FF000000"),
                        Text = "Ligar Simulação"
                    }
                }
            }
        };
        botaoLigarSimulacao.Tapped += InputElement_OnTapped;

        var gradeSimulacao = new Grid();
        gradeSimulacao.Children.Add(botaoLigarSimulacao);
        corpo.Children.Add(gradeSimulacao);

        IrrigationSensor = new VIrrigationSensor
        {
            Name = "IrrigationSensor",
            Margin = new Thickness(8, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Bottom,
            VHeaderText = "Valvulas"
        };
        IrrigationSensor.Bind(VIrrigationSensor.VActiveIrrigationSensorsProperty, new Binding("MColecaoDeBotoesTelaTela"));
        escopoDeNomes.Register("IrrigationSensor", IrrigationSensor);
        corpo.Children.Add(IrrigationSensor);

        var gradeMenuVista = new Grid();
        var painelMenuVista = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Bottom,
            Orientation = Orientation.Horizontal,
            ZIndex = 1
        };
        Grid.SetColumn(painelMenuVista, 0);

        MenuVistaExpander = new ButtonContentExpander
        {
            Name = "MenuVistaExpander",
            HorizontalAlignment = HorizontalAlignment.Right,
            CbBackgroundChecked = Brush.Parse("#B2000000"),
            CbBackgroundUnchecked = Brush.Parse("#B2000000"),
            CbCheckedIconForeground = Brush.Parse("#FF9DFDFF"),
            CbUncheckedIconForeground = Brush.Parse("#FF9DFDFF"),
            ExpandDirection = ButtonExpandDirection.Right,
            IconForeground = Brush.Parse("#FF5DE4FF"),
            OpenLength = 540
        };
        MenuVistaExpander.SetValue(ButtonContentExpander.CbCheckedIconProperty, this.FindResource("IconeVistaAberto"));
        MenuVistaExpander.SetValue(ButtonContentExpander.CbUncheckedIconProperty, this.FindResource("IconVistaFechada"));
        MenuVistaExpander.Bind(ButtonExpanderBase.IsExpandedProperty, new Binding("MenuVistaAberto") { Mode = BindingMode.TwoWay });
        escopoDeNomes.Register("MenuVistaExpander", MenuVistaExpander);

        var painelVista = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Orientation = Orientation.Horizontal
        };

        var botaoPerspectiva = CriarBotaoSemBorda(108);
        botaoPerspectiva.Click += Perspectiva_OnClick;
        botaoPerspectiva.Content = CriarImagemBotao("perspectiva.png");
        painelVista.Children.Add(botaoPerspectiva);

        var botaoZoomIn = CriarBotaoSemBorda(108);
        botaoZoomIn.Click += ZoomIn_OnClick;
        botaoZoomIn.Content = CriarImagemBotao("zoom_in.png");
        painelVista.Children.Add(botaoZoomIn);

        var botaoZoomOut = CriarBotaoSemBorda(108);
        botaoZoomOut.Click += ZoomOut_OnClick;
        botaoZoomOut.Content = CriarImagemBotao("zoom_out.png");
        painelVista.Children.Add(botaoZoomOut);

        var botaoNavigationMode = CriarBotaoSemBorda(108);
        botaoNavigationMode.Click += BotaoNavigationMode_OnClick;
        botaoNavigationMode.Content = CriarImagemBotao("seta_ponto_zero.png");
        painelVista.Children.Add(botaoNavigationMode);

        MenuVistaExpander.Items.Add(painelVista);
        painelMenuVista.Children.Add(MenuVistaExpander);
        gradeMenuVista.Children.Add(painelMenuVista);
        corpo.Children.Add(gradeMenuVista);

        var grade = new Grid
        {
            Background = Brush.Parse("#FF000000"),
            RowDefinitions = new RowDefinitions("110,690")
        };
        grade.Children.Add(cabecalho);
        grade.Children.Add(corpo);

        var raiz = new Grid
        {
            Width = 1280,
            Height = 800,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch
        };
        raiz.Children.Add(grade);

        Content = new Viewbox { Child = raiz };

        NameScope.SetNameScope(this, escopoDeNomes);
        escopoDeNomes.Complete();
    }

    /// <summary>
    /// Each call opens the asset stream, builds a Bitmap from it and disposes the stream on return,
    /// so three frames using the same icon file each load their own bitmap.
    /// </summary>
    private static Bitmap CarregarImagem(string arquivo)
    {
        using var recurso = AssetLoader.Open(new Uri(CaminhoDosRecursos + arquivo));
        return new Bitmap(recurso);
    }

    /// <summary>
    /// Puts the label in row 0 of the given column, so it sits above the value that CriarTextoTempo
    /// puts in row 1 of that column.
    /// </summary>
    private static TextBlock CriarTextoTitulo(string texto, int coluna)
    {
        var titulo = new TextBlock
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            FontFamily = FonteRoboto,
            FontSize = 20,
            Foreground = Brush.Parse("#FFFFFFFF"),
            Text = texto
        };
        Grid.SetRow(titulo, 0);
        Grid.SetColumn(titulo, coluna);
        return titulo;
    }

    private static TextBlock CriarTextoTempo(string caminho, int coluna)
    {
        var tempo = new TextBlock
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Top,
            FontFamily = FonteRoboto,
            FontSize = 28,
            Foreground = Brush.Parse("#FFFFFFFF")
        };
        Grid.SetRow(tempo, 1);
        Grid.SetColumn(tempo, coluna);
        // The path resolves against the DataContext, and the value is shown through
        // SecondToHourToStringConverter.
        tempo.Bind(TextBlock.TextProperty, new Binding(caminho)
        {
            Converter = ConvertersSilvicultura.SecondToHourToStringConverter
        });
        return tempo;
    }

    /// <summary>
    /// Square size: the options buttons use 100 and the view-menu buttons use 108.
    /// </summary>
    private static Button CriarBotaoSemBorda(double tamanho)
    {
        return new Button
        {
            Width = tamanho,
            Height = tamanho,
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            Background = Brush.Parse("#000000B2"),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(0)
        };
    }

    /// <summary>
    /// Binds Data to the resource observable instead of reading the resource once, so the geometry
    /// appears once the key resolves and follows later changes.
    /// </summary>
    private static ShapePath CriarIcone(string chaveRecurso)
    {
        var icone = new ShapePath
        {
            Fill = Brush.Parse("#FF9DFDFF")
        };
        icone.Bind(ShapePath.DataProperty, icone.GetResourceObservable(chaveRecurso));
        return icone;
    }

    private static Image CriarImagemBotao(string arquivo)
    {
        return new Image
        {
            Width = 45,
            Height = 52,
            Margin = new Thickness(0),
            Source = CarregarImagem(arquivo)
        };
    }

    /// <summary>
    /// Every frame gets a 30x30 image and font size 28; only the image margin differs, for example
    /// a 15 top margin for the yield frame.
    /// </summary>
    private static InformationFrame CriarQuadroInformacao(string nome, string titulo, string imagem, Thickness margemImagem)
    {
        return new InformationFrame
        {
            Name = nome,
            DadoFontSize = 28,
            FontFamily = FonteRoboto,
            FontWeight = FontWeight.Normal,
            ImageHeight = 30,
            ImageMargin = margemImagem,
            ImageWidth = 30,
            SourceImage = CarregarImagem(imagem),
            TextoTitulo = titulo
        };
    }

    private CustomButton CriarBotaoLigacao(string chaveIcone, double raioCanto)
    {
        var botao = new CustomButton
        {
            Width = 120,
            Height = 120,
            CbBorderBrushChecked = Brush.Parse("#FF76FD9E"),
            CbBorderBrushUnchecked = Brush.Parse("#FFE20613"),
            CheckedBackground = Brush.Parse("#FF323232"),
            IconForegroundChecked = Brush.Parse("#FF76FD9E"),
            IconForegroundUnchecked = Brush.Parse("#FFE20613"),
            IconHeight = 88,
            IconWidth = 80,
            ToggleBorderThickness = new Thickness(2),
            ToggleButtonCornerRadius = new CornerRadius(raioCanto),
            ToggleHorizontalAlignment = HorizontalAlignment.Stretch,
            ToggleVerticalAlignment = VerticalAlignment.Stretch,
            UncheckedBackground = Brush.Parse("#FFFFA3A7")
        };
        // The resource is read once at build time. The same key is used for both states, so only
        // the border and icon colours show whether the button is on.
        botao.SetValue(CustomButton.CheckedIconProperty, this.FindResource(chaveIcone));
        botao.SetValue(CustomButton.UncheckedIconProperty, this.FindResource(chaveIcone));
        return botao;
    }

    /// <summary>
    /// Turns on the map's reset flags and gives it the button collections for its data-point,
    /// hot-repair and device menus.
    /// </summary>
    protected override void VConstrutor()
    {
        MapaShapeMaquinaUiComponent.ResetCloseDatagrid = true;
        MapaShapeMaquinaUiComponent.ResetCloseConectoresDatagrid = true;
        MapaShapeMaquinaUiComponent.ResetCloseMapaHotRepairDatagrid = true;

        MapaShapeMaquinaUiComponent.ListaDeMenuDataPointGrid = MColecaoDeBotoesTelaMapa;
        MapaShapeMaquinaUiComponent.ListaDeMenuHotRepairDataPointGrid = MColecaoDeBotoesTelaMapaHotRepair;
        MapaShapeMaquinaUiComponent.ListaDeMenuDispositivosGrid =   MColecaoDeBotoesTelaVeiculos;
    }
    protected override void VConstVisibilidadeColetorDeDados()
    {
    }

    protected override void VConstSetarTema()
    {
    }

    protected override void VConstSetFonteNaApresentacao()
    {
    }

    protected override void VRegistrarPropriedadesAApresentacaoParaBinds()
    {
        // Starts with navigation mode on and perspective off, which are the states the view-menu
        // toggles flip from.
        MapaShapeMaquinaUiComponent.InvalidateDrawBoolean = true;
        MapaShapeMaquinaUiComponent.NavigationMode = true;
        MapaShapeMaquinaUiComponent.PerspectiveMode = false;
        MapaShapeMaquinaUiComponent.QuantidadeMaximaGeometriasKdTree = 5000;
        MapaShapeMaquinaUiComponent.SelectedVehicle = MDispositivoTrabalhandoPorAplicacao;
        MapaShapeMaquinaUiComponent.SetUpdateSelectedVehicleFloorLines = true;
        MapaShapeMaquinaUiComponent.UpdateSelectedVehicleStatus = true;
        MapaShapeMaquinaUiComponent.Veiculos = MControle.MDadosApresentacao.MDispositivosTrabalhandoPorAplicacao;

        // Gives the sensor strip the same collection its binding in InitializeComponent points to.
        IrrigationSensor.VActiveIrrigationSensors = MColecaoDeBotoesTelaTela;
    }

    private void Frame_OnTapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        // All four left-hand frames go to the same screen, whichever frame was tapped.
        MControle.RealizarAcao(FuncoesControladoras.VMudarTelaParaAreaTrabalhada_Enum);
    }

    private void Perspectiva_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        // Each click inverts the current mode, so two clicks return to the starting view.
        MapaShapeMaquinaUiComponent.PerspectiveMode = !MapaShapeMaquinaUiComponent.PerspectiveMode;
    }

    private void ZoomIn_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }
  
    private void ZoomOut_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }
    
    private void BotaoNavigationMode_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.NavigationMode = !MapaShapeMaquinaUiComponent.NavigationMode;
    }
    
    private void Configuracao_OnTapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        // Acts only while MControle.EstadoMensagem is Consumida; in any other state the tap is
        // ignored.
        if (MControle.EstadoMensagem == EstadoMensagem.Consumida)
        {
            MControle.RealizarAcao(FuncoesControladoras.VMudarTelaParaTelaConfigPrincipal_Enum);
        }
    }

    private void VoltarButton_OnTapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        // Same guard as the configuration tap: going back only happens when the message state is
        // Consumida.
        if (MControle.EstadoMensagem == EstadoMensagem.Consumida)
        {
            MControle.RealizarAcao(FuncoesControladoras.VVoltarTela_Enum);
        }
    }

    private void BotaoSimulacao_OnTapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        // The choice depends on the map's lit polygons. A count of 0 starts the simulation; any
        // other count, for example 3, stops it.
        if (MapaShapeMaquinaUiComponent.PoligonosLigados.Count == 0)
        {
            MControle.RealizarAcao(FuncoesControladoras.VLigarSimulacao_Enum);
        }
        else
        {
            MControle.RealizarAcao(FuncoesControladoras.VDesligarSimulacao_Enum);
        }
    }

    private void InputElement_OnTapped(object? sender, Avalonia.Input.TappedEventArgs e)
    {
        // Same decision as BotaoSimulacao_OnTapped, so the round "Ligar Simulação" button and the
        // small gear button toggle the simulation the same way.
        if (MapaShapeMaquinaUiComponent.PoligonosLigados.Count == 0)
        {
            MControle.RealizarAcao(FuncoesControladoras.VLigarSimulacao_Enum);
        }
        else
        {
            MControle.RealizarAcao(FuncoesControladoras.VDesligarSimulacao_Enum);
        }
    }
}
