/*
 * Gives the map screens what they draw from one device monitor: the trail of worked positions, the
 * implement and the vehicle. ModeloAplicacaoMapa holds the monitor and hands it out under three
 * names. ModeloMapa wraps that object and repeats two of those names, so every property at either
 * level reaches the same monitor instance.
 */
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

/// <summary>
/// O que os mapas mostram, tirado do monitor: onde a aplicação trabalhou, o implemento e o veículo
/// </summary>
public class ModeloAplicacaoMapa
{
    public ModeloAplicacaoMapa(MonitorDispositivos monitor)
    {
        GerenciadorDispositivos = monitor;
    }

    public MonitorDispositivos GerenciadorDispositivos { get; }

    public MonitorDispositivos GerenciadorControladores => GerenciadorDispositivos;

    public MonitorDispositivos GerenciadorVeiculos => GerenciadorDispositivos;

    /// <summary>
    /// Hands out the monitor's own collection, so the map sees each position an operation adds for
    /// a worked interval and the clearing done when an operation starts.
    /// </summary>
    public ObservableCollection<Posicao> DispositivosTrabalhandoPorAplicacao => GerenciadorDispositivos.DispositivosTrabalhandoPorAplicacao;
}

public class ModeloMapa
{
    public ModeloMapa(MonitorDispositivos monitor)
    {
        ModeloAplicacaoMapa = new ModeloAplicacaoMapa(monitor);
    }

    public ModeloAplicacaoMapa ModeloAplicacaoMapa { get; }

    public MonitorDispositivos ModeloAplicacaoControladores => ModeloAplicacaoMapa.GerenciadorDispositivos;

    public MonitorDispositivos ModeloAplicacaoVeiculos => ModeloAplicacaoMapa.GerenciadorDispositivos;
}
