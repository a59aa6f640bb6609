/*
 * Shows the hole marker's work map by exposing the monitor's collection of worked positions.
 * Setting a monitor, which the constructor also does, raises a change for that collection so that
 * a bound map picks up the new source.
 */
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

/// <summary>
/// Mapa do trabalho do marcador de covas: os pontos onde o implemento trabalhou
/// </summary>
public class ModeloApresentacaoConfiguracaoMapaMarcadorDeCovas : ModeloApresentacaoAba
{
    public ModeloApresentacaoConfiguracaoMapaMarcadorDeCovas(MonitorDispositivos monitor)
    {
        SetMonitorDispositivos(monitor);
    }

    /// <summary>
    /// This is null whenever the base tab holds no monitor.
    /// </summary>
    public ObservableCollection<Posicao>? DispositivosTrabalhandoPorAplicacao => MonitorDispositivos?.DispositivosTrabalhandoPorAplicacao;

    public override void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        base.SetMonitorDispositivos(monitor);
        OnPropertyChanged(nameof(DispositivosTrabalhandoPorAplicacao));
    }
}
