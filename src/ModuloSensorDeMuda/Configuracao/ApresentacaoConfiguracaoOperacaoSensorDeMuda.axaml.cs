/*
 * Code-behind for a user control typed to ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda that
 * only loads its markup on construction.
 */
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloSensorDeMuda.Configuracao;

public partial class ApresentacaoConfiguracaoOperacaoSensorDeMuda :
    UserControl<ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda, Void, Void>
{

    public ApresentacaoConfiguracaoOperacaoSensorDeMuda()
    {
        // Loads the paired .axaml markup; controls it declares don't exist until this runs.
        InitializeComponent();
    }
}
