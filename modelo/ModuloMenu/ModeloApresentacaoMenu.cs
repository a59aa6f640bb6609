using System.Windows.Input;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMenu;

/// <summary>
/// Tela com os botões Voltar e Salvar
/// </summary>
public abstract class ModeloApresentacaoMenu : ModeloApresentacaoAba
{
    public abstract ICommand Voltar { get; }

    public abstract ICommand Salvar { get; }
}
