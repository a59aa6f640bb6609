/*
 * Loads the sensor's electronic settings from ConfiguracoesSalvas when the screen model is built
 * and exposes them as one observable object that the view edits in place. Saving writes that same
 * object back and then runs ShowPopupSalvar if the view has set it. Going back only defers to the
 * navigator.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;

/// <summary>
/// Configuração eletrônica do sensor de muda
/// </summary>
public partial class ConfiguracaoEletronicaSensorDeMuda : ObservableObject
{
    [ObservableProperty] private float distanciaGpsMarcadorX;
    [ObservableProperty] private float distanciaGpsMarcadorY;
    [ObservableProperty] private bool invertido;
}

/// <summary>
/// Tela da configuração eletrônica do sensor de muda: salva e avisa pelo popup
/// </summary>
public class ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda
{
    public ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda(ConfiguracoesSalvas configuracoes, INavegador navegador)
    {
        Configuracao = configuracoes.Carregar<ConfiguracaoEletronicaSensorDeMuda>();
        ComandoSalvar = new RelayCommand(() =>
        {
            configuracoes.Salvar(Configuracao);
            // This runs only after Salvar returns, so the popup appears once the write is done. If
            // ShowPopupSalvar is still null, the save happens with no notice.
            ShowPopupSalvar?.Execute(null);
        });
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public ConfiguracaoEletronicaSensorDeMuda Configuracao { get; }

    public ICommand? ShowPopupSalvar { get; set; }

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }
}
