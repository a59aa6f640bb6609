using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Silvicultura.ModuloMarcadorDeCovas.ModuloConfiguracaoEletronica;

/// <summary>
/// Configuração eletrônica do marcador de covas: tempos do acionamento, posição do marcador em relação ao GPS e a saída
/// </summary>
public partial class ConfiguracaoEletronicaMarcadorDeCovas : ObservableObject
{
    [ObservableProperty] private float tempoInercia;
    [ObservableProperty] private float tempoAcionamento;
    [ObservableProperty] private float distanciaGpsMarcadorX;
    [ObservableProperty] private float distanciaGpsMarcadorY;
    [ObservableProperty] private byte potencia;
    [ObservableProperty] private float minimo;
    [ObservableProperty] private float maximo;
    [ObservableProperty] private ushort dither;
}
