using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.MenuInicial
{
    /// <summary>
    /// Apresentação da tela de seleção de instalação para o aplicativo de Silvicultura.
    /// </summary>
    /// <remarks>
    /// Responsável por exibir a interface de seleção de instalação para o aplicativo de Silvicultura.
    /// </remarks>
    public partial class ApresentacaoTelaSelecaoInstalacaoSilvicultura : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoSilvicultura, IdentidadeTipoControlador, Void>
    {
        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="ApresentacaoTelaSelecaoInstalacaoSilvicultura"/>.
        /// </summary>
        /// <remarks>
        /// Inicializa os componentes da interface da tela de seleção de instalação do Silvicultura.
        /// </remarks>
        public ApresentacaoTelaSelecaoInstalacaoSilvicultura()
        {
            // Only the layout is built here. Unlike the other menu screens, the second type
            // argument is IdentidadeTipoControlador instead of Void.
            InitializeComponent();
        }
    }
}
