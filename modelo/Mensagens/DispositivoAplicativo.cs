using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo
{
    /// <summary>
    /// O dispositivo onde o aplicativo roda, com seus parâmetros
    /// </summary>
    public record DispositivoAplicativo(ParametrosDispositivoAplicativo? Parametros);

    public record ParametrosDispositivoAplicativo(EnumIdioma Idioma);
}

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloSilvicultura.Aplicativos
{
    /// <summary>
    /// Idioma do aplicativo; os nomes de um mesmo idioma têm o mesmo valor
    /// </summary>
    public enum EnumIdioma
    {
        Portugues = 0,
        PortugueseBRportuguBrasil = Portugues,
        PORTUGUES_BRASIL = Portugues,
        Ingles = 1,
        English = Ingles,
        INGLES_EUA = Ingles,
        Espanhol = 2,
        EspanolArgentina = Espanhol,
        ESPANHOL_ARGENTINA = Espanhol,
        AplicativoSilvicultura = 3,
        VectorPulverizacao = 4,
        VectorSilvicultura = 5,
        ADAPTATIVO = 6,
        ESPECIFICO = 7,
        AUTO_DETECTADO = 8,
    }
}
