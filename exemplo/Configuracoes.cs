/*
 * Reads the start settings from environment variables into one immutable record, with defaults for
 * the ones left unset.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Exemplo;

/// <summary>
/// Settings of the start, read in one place from the environment
/// </summary>
public record Configuracoes(string? ArquivoLeituras, string PastaDados, string Operador, string Maquina, string? Idioma)
{
    /// <summary>
    /// The data folder falls back to LocalApplicationData/Solribex/Silvicultura when its variable
    /// is unset or empty. Operator and machine fall back only when unset, so an empty value is
    /// kept. The readings file and the language may stay null.
    /// </summary>
    public static Configuracoes LerDoAmbiente() => new(
        Environment.GetEnvironmentVariable("SOLRIBEX_LEITURAS"),
        Environment.GetEnvironmentVariable("SOLRIBEX_DADOS") is { Length: > 0 } dados
            ? dados
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Solribex", "Silvicultura"),
        Environment.GetEnvironmentVariable("SOLRIBEX_OPERADOR") ?? Environment.UserName,
        Environment.GetEnvironmentVariable("SOLRIBEX_MAQUINA") ?? Environment.MachineName,
        Environment.GetEnvironmentVariable("SOLRIBEX_IDIOMA"));
}
