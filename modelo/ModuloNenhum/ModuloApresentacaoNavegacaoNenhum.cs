/*
 * Feeds the navigation screen used when no implement is fitted, reusing the seedling sensor
 * application model. A times adapter reads the model's time totals. The screen model exposes the
 * monitor's vehicle and position collections, the on/off command and the two view modes. Both
 * classes subscribe to change events from the model and raise them again so that bindings refresh.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos.Navegable;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloNenhum;

/// <summary>
/// Os tempos da operação como a navegação sem implemento os mostra
/// </summary>
public class TemposNavegacaoNenhum : ObservableObject
{
    private readonly ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo;

    public TemposNavegacaoNenhum(ModeloAplicacaoControladorSilviculturaSensorDeMuda modelo)
    {
        this.modelo = modelo;
        // An empty property name signals that every property changed. Any change in the operation
        // data or in the model therefore makes the view re-read all four times, even though the
        // values come from the model's time totals.
        modelo.DadosOperacao.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
        modelo.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public float? TempoTotalParadaParcial => modelo.Tempos.TempoParado;

    public float? TempoTotalTransladoParcial => modelo.Tempos.TempoTranslado;

    public float? TempoTotalTrabalhadoParcial => modelo.Tempos.TempoTrabalhado;

    public float? TotalTempoGeralParcial => modelo.TempoTotal;
}

/// <summary>
/// Pairs the vehicle that was selected when the screen was built with a flag, which the constructor
/// sets to true.
/// </summary>
public record GerenciadorVeiculoSelecionado(Veiculo VehicleSelectedMh, bool SetUpdateSelectedVehicleFloorLines);

/// <summary>
/// Navegação sem implemento: tempos, velocidade, ligar e desligar, e o mapa
/// </summary>
public class ModuloApresentacaoNavegacaoNenhum : ObservableObject
{
    public ModuloApresentacaoNavegacaoNenhum(ModeloAplicacaoControladorSilviculturaSensorDeMuda modeloAplicacao,
        MonitorDispositivos monitor)
    {
        ModeloAplicacaoControladorSilviculturaSensorDeMuda = modeloAplicacao;
        NavegacaoUtilizadaModuloNenhum = new TemposNavegacaoNenhum(modeloAplicacao);
        // The selected vehicle and the three collections are read only once, at construction, so a
        // later replacement of these objects on the monitor is not picked up.
        VehicleSelectedMhManager = new GerenciadorVeiculoSelecionado(monitor.VeiculoSelecionado, true);
        DispositivosTrabalhandoPorAplicacao = monitor.DispositivosTrabalhandoPorAplicacao;
        Implementements = monitor.Controladores;
        Veiculos = monitor.Veiculos;
        // Every model change is raised again under the same name, which is how NavigationMode and
        // PerspectiveMode refresh. StartedOperationSensor is raised on any change of the
        // controller state, because it reads Ligado from that state.
        modeloAplicacao.PropertyChanged += (_, e) => OnPropertyChanged(e.PropertyName);
        modeloAplicacao.Controlador.Estado.PropertyChanged += (_, _) => OnPropertyChanged(nameof(StartedOperationSensor));
    }

    public ModeloAplicacaoControladorSilviculturaSensorDeMuda ModeloAplicacaoControladorSilviculturaSensorDeMuda { get; }

    public TemposNavegacaoNenhum NavegacaoUtilizadaModuloNenhum { get; }

    /// <summary>
    /// This returns the same times adapter under a second name, so both bindings share one source.
    /// </summary>
    public TemposNavegacaoNenhum RegistroUtilizadaModuloSilvicultura => NavegacaoUtilizadaModuloNenhum;

    public GerenciadorVeiculoSelecionado VehicleSelectedMhManager { get; }

    public IRelayCommand AplicationSwitchOnOffCommand => ModeloAplicacaoControladorSilviculturaSensorDeMuda.ComandoLigarDesligar;

    public bool StartedOperationSensor => ModeloAplicacaoControladorSilviculturaSensorDeMuda.Controlador.Estado.Ligado;

    public ObservableCollection<Posicao> DispositivosTrabalhandoPorAplicacao { get; }

    public ObservableCollection<Veiculo> Implementements { get; }

    public ObservableCollection<Veiculo> Veiculos { get; }

    public bool NavigationMode => ModeloAplicacaoControladorSilviculturaSensorDeMuda.NavigationMode;

    public bool PerspectiveMode => ModeloAplicacaoControladorSilviculturaSensorDeMuda.PerspectiveMode;
}
