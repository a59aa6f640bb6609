/*
 * Implement choice screen with five buttons, each bound to a command that the inherited Abrir
 * builds for one controller type identity.
 */
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura;

/// <summary>
/// Escolha do implemento, com os cinco implementos (Subsolagem incluída)
/// </summary>
public class ModeloApresentacaoOpcoesControlador : ModeloApresentacaoEscolhaImplemento
{
    public ModeloApresentacaoOpcoesControlador(INavegador navegador, SessaoDoDispositivo sessao) : base(navegador, sessao)
    {
        // The digit in each command name is the button slot: 0 seedling sensor, 1 simulated
        // seedling sensor, 2 hole marker, 3 Subsolagem, 4 valve block irrigation. A view bound by
        // slot follows this order, so changing the order changes what each button opens.
        ComandoConfiguracao0 = Abrir(IdentidadeTipoControlador.SensorDeMuda);
        ComandoConfiguracao1 = Abrir(IdentidadeTipoControlador.SensorDeMudaSimulado);
        ComandoConfiguracao2 = Abrir(IdentidadeTipoControlador.MarcadorDeCovas);
        ComandoConfiguracao3 = Abrir(IdentidadeTipoControlador.Subsolagem);
        ComandoConfiguracao4 = Abrir(IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas);
    }

    public IRelayCommand ComandoConfiguracao0 { get; }

    public IRelayCommand ComandoConfiguracao1 { get; }

    public IRelayCommand ComandoConfiguracao2 { get; }

    public IRelayCommand ComandoConfiguracao3 { get; }

    public IRelayCommand ComandoConfiguracao4 { get; }
}
