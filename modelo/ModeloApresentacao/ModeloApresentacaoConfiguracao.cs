/*
 * Base for module screens: on navigation it points the shared device monitor at the session it
 * receives, then tells the view through MonitorInicializado.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Apresentacao.Avalonia.Preview.ModelView;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos;

/// <summary>
/// Tela de módulo: recebe a sessão, passa a acompanhar seu dispositivo e avisa a tela
/// </summary>
public abstract class ModeloApresentacaoConfiguracao : ObservableObject, IModeloApresentacao
{
    protected ModeloApresentacaoConfiguracao(MonitorDispositivos monitorDispositivos)
    {
        MonitorDispositivos = monitorDispositivos;
    }

    public MonitorDispositivos MonitorDispositivos { get; }

    public event EventHandler? MonitorInicializado;

    public virtual void AoNavegar(object? parametro)
    {
        // Any other parameter, null included, leaves the monitor as it was and raises no event.
        if (parametro is SessaoDoDispositivo sessao)
        {
            MonitorDispositivos.Seguir(sessao);
            // Raised after Seguir, so handlers find the monitor already following the session.
            MonitorInicializado?.Invoke(this, EventArgs.Empty);
        }
    }
}
