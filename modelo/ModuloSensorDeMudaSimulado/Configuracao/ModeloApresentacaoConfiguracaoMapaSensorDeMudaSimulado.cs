using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

/// <summary>O mapa do trabalho: onde a aplicação trabalhou</summary>
public record MapaDoTrabalho(ModeloAplicacaoMapa ConfiguracaoMapa);

/// <summary>
/// Mapa do trabalho do sensor de muda simulado: os pontos do monitor
/// </summary>
public partial class ModeloApresentacaoConfiguracaoMapaSensorDeMudaSimulado : ModeloApresentacaoAba
{
    [ObservableProperty] private MapaDoTrabalho? modelo;

    public override void SetMonitorDispositivos(MonitorDispositivos monitor)
    {
        base.SetMonitorDispositivos(monitor);
        Modelo = new MapaDoTrabalho(new ModeloAplicacaoMapa(monitor));
    }
}
