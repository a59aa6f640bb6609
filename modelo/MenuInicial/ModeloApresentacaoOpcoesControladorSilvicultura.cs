/*
 * Offers a command for four of the implements: sensor de muda, its simulated form, the hole marker
 * and valve-block irrigation. Subsolagem is not among them.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// Escolha do implemento (tela do menu inicial)
/// </summary>
public class ModeloApresentacaoOpcoesControladorSilvicultura : ModeloApresentacaoEscolhaImplemento
{
    /// <summary>
    /// Each command comes from the base's Abrir. Running it sets the session's implement and opens
    /// that implement's module screen. It is enabled only while PodeAbrir allows that module, so a
    /// type without a module screen gets a disabled button.
    /// </summary>
    public ModeloApresentacaoOpcoesControladorSilvicultura(INavegador navegador, SessaoDoDispositivo sessao)
        : base(navegador, sessao)
    {
        ComandoSensorDeMuda = Abrir(IdentidadeTipoControlador.SensorDeMuda);
        ComandoSensorDeMudaSimulado = Abrir(IdentidadeTipoControlador.SensorDeMudaSimulado);
        ComandoMarcadorDeCovas = Abrir(IdentidadeTipoControlador.MarcadorDeCovas);
        ComandoIrrigacaoBlocoDeValvulas = Abrir(IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas);
    }

    public IRelayCommand ComandoSensorDeMuda { get; }

    public IRelayCommand ComandoSensorDeMudaSimulado { get; }

    public IRelayCommand ComandoMarcadorDeCovas { get; }

    public IRelayCommand ComandoIrrigacaoBlocoDeValvulas { get; }
}
