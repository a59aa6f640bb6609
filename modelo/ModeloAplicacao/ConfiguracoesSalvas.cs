using System.Text.Json;

namespace Solribex.Maquina.Controladores.ModeloAplicacao;

/// <summary>
/// As configurações que as telas salvam: um arquivo JSON por configuração, na pasta de dados
/// </summary>
public class ConfiguracoesSalvas
{
    private readonly string pasta;

    public ConfiguracoesSalvas(string pasta)
    {
        this.pasta = pasta;
    }

    public T Carregar<T>() where T : new()
    {
        var arquivo = Arquivo<T>();
        return File.Exists(arquivo) ? JsonSerializer.Deserialize<T>(File.ReadAllText(arquivo)) ?? new T() : new T();
    }

    public void Salvar<T>(T configuracao)
    {
        Directory.CreateDirectory(pasta);
        File.WriteAllText(Arquivo<T>(), JsonSerializer.Serialize(configuracao));
    }

    private string Arquivo<T>() => Path.Combine(pasta, typeof(T).Name + ".json");
}
