/*
 * Code-behind for an Avalonia view whose generic base is typed to
 * ModeloApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas; its layout comes from the paired AXAML
 * markup.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.ModuloIrrigacaoBlocoDeValvulas.Configuracao;

public partial class ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas : UserControl<ModeloApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas>
{
    public ApresentacaoConfiguracaoIrrigacaoBlocoDeValvulas()
    {
        // Loads the paired AXAML markup into this instance, so named controls exist only after
        // this call.
        InitializeComponent();
    }
}
