/*
 * Loads its XAML layout and adds no code of its own beyond the constructor.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMudaSimulado.Configuracao;

public partial class ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado : UserControl<ModeloApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado, Void, Void>
{
    public ApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado()
    {
        InitializeComponent();
    }
}
