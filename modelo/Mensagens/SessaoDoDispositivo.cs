using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.DispositivosAplicativo;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.Dispositivos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

/// <summary>
/// Sessão de operação da máquina: operador, máquina, o dispositivo, o trabalho atual e o implemento em uso
/// </summary>
public class SessaoDoDispositivo
{
    public SessaoDoDispositivo(string operador, string maquina, DispositivoMaquina dispositivo,
        DispositivoAplicativo dispositivoAplicativo, IdentidadeTrabalho trabalho)
    {
        Operador = operador;
        Maquina = maquina;
        Dispositivo = dispositivo;
        DispositivoAplicativo = dispositivoAplicativo;
        Trabalho = trabalho;
    }

    public string Operador { get; }

    public string Maquina { get; }

    public DispositivoMaquina Dispositivo { get; }

    /// <summary>As configurações do dispositivo (idioma)</summary>
    public DispositivoAplicativo DispositivoAplicativo { get; }

    public IdentidadeTrabalho Trabalho { get; }

    /// <summary>O implemento em uso; nulo até que um seja escolhido</summary>
    public IdentidadeTipoControlador? TipoControlador { get; set; }
}
