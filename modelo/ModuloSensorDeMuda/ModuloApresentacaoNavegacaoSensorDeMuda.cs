/*
 * Navigation screen model for the seedling sensor. It keeps the application model for the view and
 * creates its map model once the device monitor is supplied.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;

/// <summary>
/// Navegação do sensor de muda: a operação ao vivo e o mapa
/// </summary>
public partial class ModuloApresentacaoNavegacaoSensorDeMuda : ModeloApresentacaoNavegacao
{
    [ObservableProperty] private ModeloMapa? modeloMapa;

    public ModuloApresentacaoNavegacaoSensorDeMuda(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao,
        TimeProvider relogio) : base(relogio)
    {
        ModeloAplicacaoControladorSilviculturaSensorDeMuda = modeloAplicacao;
    }

    public ModeloAplicacaoControladorSilviculturaSensorDeMuda ModeloAplicacaoControladorSilviculturaSensorDeMuda { get; }

    public override void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        base.SetMonitorDispositivos(monitor);
        // ModeloMapa stays null until SetMonitorDispositivos is called. Each call replaces it with
        // a new map built on the given monitor, after the base call has run.
        ModeloMapa = new ModeloMapa(monitor);
    }
}
