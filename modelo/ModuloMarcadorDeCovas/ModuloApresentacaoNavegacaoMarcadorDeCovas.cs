/*
 * Presents the hole marker's live operation and map. The application model is held for binding,
 * and a map model is created whenever a device monitor is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;

/// <summary>
/// Navegação do marcador de covas: a operação ao vivo e o mapa
/// </summary>
public partial class ModuloApresentacaoNavegacaoMarcadorDeCovas : ModeloApresentacaoAba
{
    [ObservableProperty] private ModeloMapa? modeloMapa;

    public ModuloApresentacaoNavegacaoMarcadorDeCovas(ModeloAplicacaoControladorSilviculturaMarcadorDeCovas modeloAplicacao)
    {
        ModeloAplicacaoControladorSilviculturaMarcadorDeCovas = modeloAplicacao;
    }

    public ModeloAplicacaoControladorSilviculturaMarcadorDeCovas ModeloAplicacaoControladorSilviculturaMarcadorDeCovas { get; }

    public override void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        base.SetMonitorDispositivos(monitor);
        // A new map model is built on every monitor set, replacing the previous one and raising
        // its change. The map model is null until the first set.
        ModeloMapa = new ModeloMapa(monitor);
    }
}
