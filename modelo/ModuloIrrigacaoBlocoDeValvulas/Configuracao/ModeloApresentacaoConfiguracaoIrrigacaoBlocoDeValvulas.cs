/*
 * Binds the irrigation settings screen to the parameters object that the application model held at
 * construction. The radius goes through an editable text field, and the two GPS offsets are read
 * and written straight through. Save hands off to the model's save method and Back to the
 * navigator. Edits reach the parameters at once, and persisting them is a separate step.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMenu;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

/// <summary>
/// O texto de um campo editado na tela
/// </summary>
public class TextoEditavel
{
    private readonly Func<string> ler;
    private readonly Action<string> escrever;

    /// <summary>
    /// Both delegates run on every access, so the text is read from its source each time rather
    /// than cached here.
    /// </summary>
    public TextoEditavel(Func<string> ler, Action<string> escrever)
    {
        this.ler = ler;
        this.escrever = escrever;
    }

    public string Text
    {
        get => ler();
        set => escrever(value);
    }
}

/// <summary>
/// Um campo editado na tela, com o seu texto
/// </summary>
public record CampoEditavel(TextoEditavel VText);

/// <summary>
/// Configuração da irrigação: raio de irrigação e distâncias do GPS ao sensor
/// </summary>
public class ModeloApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas : ModeloApresentacaoMenu
{
    private readonly ParametrosIrrigacaoBlocoDeValvulas parametros;

    public ModeloApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas(ModeloAplicacaoControladorSilviculturaIrrigacaoBlocoDeValvulas modeloAplicacao,
        INavegador navegador)
    {
        parametros = modeloAplicacao.Parametros;
        // The getter formats the radius with the current culture, and the setter parses with that
        // culture too. Text that does not parse, such as an empty field or letters, leaves the
        // radius unchanged, so the next read shows the previous value again.
        RaioIrrigacao = new CampoEditavel(new TextoEditavel(() => $"{parametros.RaioTeorico}", texto =>
        {
            if (double.TryParse(texto, out var raio))
            {
                parametros.RaioTeorico = raio;
            }
        }));
        Salvar = new RelayCommand(modeloAplicacao.SalvarParametros);
        Voltar = new RelayCommand(() => navegador.Voltar());
    }

    public CampoEditavel RaioIrrigacao { get; }

    public Metre OffSetX
    {
        get => parametros.OffSetX;
        set => parametros.OffSetX = value;
    }

    public Metre OffSetY
    {
        get => parametros.OffSetY;
        set => parametros.OffSetY = value;
    }

    public override ICommand Voltar { get; }

    public override ICommand Salvar { get; }
}
