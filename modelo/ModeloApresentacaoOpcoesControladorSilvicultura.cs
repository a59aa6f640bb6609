/*
 * Implement choice screen with four implement buttons, a button to the installation selection
 * screen and a back button that reuses the inherited command.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

/// <summary>
/// Escolha do implemento (cópia antiga da tela): quatro implementos e o atalho para as configurações
/// </summary>
public class ModeloApresentacaoOpcoesControladorSilvicultura : ModeloApresentacaoEscolhaImplemento
{
    public ModeloApresentacaoOpcoesControladorSilvicultura(INavegador navegador, SessaoDoDispositivo sessao)
        : base(navegador, sessao)
    {
        ComandoConfiguracao0 = Abrir(IdentidadeTipoControlador.SensorDeMuda);
        ComandoConfiguracao1 = Abrir(IdentidadeTipoControlador.SensorDeMudaSimulado);
        ComandoConfiguracao2 = Abrir(IdentidadeTipoControlador.MarcadorDeCovas);
        // Slot 3 here opens valve block irrigation, while the same slot in
        // ModeloApresentacaoOpcoesControlador opens Subsolagem, so views bound by slot behave
        // differently between the two.
        ComandoConfiguracao3 = Abrir(IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas);
        // Passes the session's controller type, captured at construction, as the navigation
        // parameter.
        BtnConfiguracao = new RelayCommand(() => navegador.Navegar<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura>(sessao.TipoControlador));
    }

    public IRelayCommand ComandoConfiguracao0 { get; }

    public IRelayCommand ComandoConfiguracao1 { get; }

    public IRelayCommand ComandoConfiguracao2 { get; }

    public IRelayCommand ComandoConfiguracao3 { get; }

    public IRelayCommand BtnConfiguracao { get; }

    /// <summary>
    /// The same command object as ComandoVoltar, under the name the view binds to.
    /// </summary>
    public IRelayCommand BtnVoltar => ComandoVoltar;
}
