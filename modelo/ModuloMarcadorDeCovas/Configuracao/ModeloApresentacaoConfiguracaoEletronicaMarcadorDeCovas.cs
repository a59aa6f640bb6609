/*
 * Loads the hole marker's electronic configuration once, when the screen is created, and lets the
 * view edit that object in place. Save writes the same object back and then shows the popup if the
 * view has supplied one.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura.ModuloMarcadorDeCovas.ModuloConfiguracaoEletronica;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;

/// <summary>
/// Tela da configuração eletrônica do marcador de covas: salva e avisa pelo popup
/// </summary>
public class ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas
{
    public ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas(ConfiguracoesSalvas configuracoes, INavegador navegador)
    {
        Configuracao = configuracoes.Carregar<ConfiguracaoEletronicaMarcadorDeCovas>();
        ComandoSalvar = new RelayCommand(() =>
        {
            configuracoes.Salvar(Configuracao);
            // The popup command is optional: when it is null the configuration is still saved,
            // only without a notice.
            ShowPopupSalvar?.Execute(null);
        });
        ComandoVoltar = new RelayCommand(() => navegador.Voltar());
    }

    public ConfiguracaoEletronicaMarcadorDeCovas Configuracao { get; }

    public ICommand? ShowPopupSalvar { get; set; }

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }
}
