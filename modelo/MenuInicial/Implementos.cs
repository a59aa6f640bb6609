/*
 * Maps each implement type to the screens it offers and opens them. The menu screens ask Do for a
 * type's TelasDoImplemento, use PodeAbrir as the enable test of their commands, and navigate to
 * the type it holds, so a null entry disables the matching button. AbrirModulo also records the
 * chosen implement in the shared session, which later screens read.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloIrrigacaoBlocoDeValvulas.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloMarcadorDeCovas.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMuda.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSensorDeMudaSimulado.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.ModuloSubsolagem;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Silvicultura.MenuInicial;

/// <summary>
/// As telas de cada implemento: a de módulo, a eletrônica e as de relatório, operação e mapa
/// </summary>
public sealed record TelasDoImplemento(Type? Modulo, Type? Eletronica = null, Type? Relatorio = null, Type? Operacao = null, Type? Mapa = null);

/// <summary>
/// Lookup falls back in two ways. A null type gets the Nenhum screens. A type with no table entry,
/// such as IdentidadeTipoControlador.Nenhum, gets a record whose five screens are all null.
/// </summary>
public static class Implementos
{
    /// <summary>
    /// Only the module is set; eletrônica, relatório, operação and mapa stay null, so with no
    /// implement only the module can open.
    /// </summary>
    private static readonly TelasDoImplemento Nenhum = new(typeof(ModeloApresentacaoConfiguracaoSilviculturaNenhum));

    /// <summary>
    /// Keys are value records, so any IdentidadeTipoControlador equal in id and name finds its
    /// entry. Arguments follow TelasDoImplemento's order: module, eletrônica, relatório, operação,
    /// mapa. For example, Do(SensorDeMudaSimulado).Eletronica is null, and Do(Subsolagem) has only
    /// a module.
    /// </summary>
    private static readonly Dictionary<IdentidadeTipoControlador, TelasDoImplemento> Telas = new()
    {
        [IdentidadeTipoControlador.SensorDeMuda] = new(typeof(ModeloApresentacaoSilviculturaSensorDeMuda),
            typeof(ModeloApresentacaoConfiguracaoEletronicaSensorDeMuda), typeof(ModeloApresentacaoConfiguracaoRelatorioSensorDeMuda),
            typeof(ModeloApresentacaoConfiguracaoOperacaoSensorDeMuda), typeof(ModeloApresentacaoConfiguracaoMapaSensorDeMuda)),
        [IdentidadeTipoControlador.IrrigacaoBlocoDeValvulas] = new(typeof(ModeloApresentacaoSilviculturaIrrigacaoBlocoDeValvulas),
            typeof(ModeloApresentacaoConfiguracaoEletronicaIrrigacaoBlocoDeValvulas), typeof(ModeloApresentacaoConfiguracaoRelatorioIrrigacaoBlocoDeValvulas),
            typeof(ModeloApresentacaoConfiguracaoOperacaoIrrigacaoBlocoDeValvulas), typeof(ModeloApresentacaoConfiguracaoMapaIrrigacaoBlocoDeValvulas)),
        [IdentidadeTipoControlador.MarcadorDeCovas] = new(typeof(ModeloApresentacaoSilviculturaMarcadorDeCovas),
            typeof(ModeloApresentacaoConfiguracaoEletronicaMarcadorDeCovas), typeof(ModeloApresentacaoConfiguracaoRelatorioMarcadorDeCovas),
            typeof(ModeloApresentacaoConfiguracaoOperacaoMarcadorDeCovas), typeof(ModeloApresentacaoConfiguracaoMapaMarcadorDeCovas)),
        [IdentidadeTipoControlador.SensorDeMudaSimulado] = new(typeof(ModeloApresentacaoSilviculturaSensorDeMudaSimulado), null,
            typeof(ModeloApresentacaoConfiguracaoRelatorioSensorDeMudaSimulado), typeof(ModeloApresentacaoConfiguracaoOperacaoSensorDeMudaSimulado),
            typeof(ModeloApresentacaoConfiguracaoMapaSensorDeMudaSimulado)),
        [IdentidadeTipoControlador.Subsolagem] = new(typeof(ModeloApresentacaoSilviculturaSubsolagem)),
    };

    /// <summary>O relatório de um trabalho (Informações › Relatório)</summary>
    public static Type? RelatorioDoTrabalho => typeof(ModeloApresentacaoRelatorioIrrigacaoBlocoDeValvulas);

    /// <summary>As telas do implemento; sem implemento, a tela Nenhum</summary>
    public static TelasDoImplemento Do(IdentidadeTipoControlador? tipo) =>
        tipo is null ? Nenhum : Telas.GetValueOrDefault(tipo, new TelasDoImplemento(null));

    /// <summary>
    /// Returns false for a null screen, so callers can pass a possibly absent TelasDoImplemento
    /// entry straight in. Otherwise the navigator decides.
    /// </summary>
    public static bool PodeAbrir(this INavegador navegador, Type? modeloApresentacao) =>
        modeloApresentacao is not null && navegador.PodeNavegar(modeloApresentacao);

    /// <summary>Abre a tela de módulo do implemento, que passa a ser o implemento em uso</summary>
    public static void AbrirModulo(this INavegador navegador, SessaoDoDispositivo sessao, IdentidadeTipoControlador? tipo)
    {
        // The session is updated before navigating, so the module screen and later readers such as
        // Informacoes see the new implement.
        sessao.TipoControlador = tipo;
        navegador.Navegar(Do(tipo).Modulo!, sessao);
    }
}
