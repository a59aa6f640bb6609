namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

/// <summary>
/// O trabalho da sessão: identificação e nome
/// </summary>
public sealed record IdentidadeTrabalho(int Id, string Nome);
