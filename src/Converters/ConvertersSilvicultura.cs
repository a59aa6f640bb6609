using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Color = System.Drawing.Color;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.Converters;
public static class ConvertersSilvicultura
{
    /// <summary>
    /// Converte a lista de secao para uma lista de boolean
    /// Se a secao esta ligada
    /// Necessario para habilitar os botões de sessão na tela de operação
    /// </summary>
    public static FuncValueConverter<ObservableCollection<ConfiguracaoSecao>, ObservableCollection<bool>>
        ConvertListConfiguracaoSecoaToListBool { get; } =
        new(
            secaos =>
            {
                // Null input gives an empty collection, never null. The result is a snapshot, so
                // later changes to a section's Status only show when the binding converts again.
                ObservableCollection<bool> SecaosStatus = new();

                if (secaos != null)
                {
                    SecaosStatus = new ObservableCollection<bool>(secaos.Select(x => x.Status).ToArray());
                }

                return SecaosStatus;
            });
    /// <summary>
    /// Converte o tipo Hectare Nulavel em um float
    /// </summary>
    public static FuncValueConverter<Hectare?, float?>
        HectareToFloatConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    // Rounded to two decimals. Null gives 0, not null.
                    return float.Round((float)num.Value.Value, 2);
                }

                return 0;
            }
            );
    /// <summary>
    /// Converte o tipo Percent Nulavel em um texto
    /// </summary>
    public static FuncValueConverter<Percent?, string> PercentStringConverter { get; } = new(
        num =>
        {
            if (num is not null)
            {
                // Rounding drops trailing zeros, so 12.50 shows "12.5%" while null shows "0.00%".
                var convertido = float.Round(num.Value.Value, 2);

                // The invariant culture keeps the decimal point regardless of the app's language.
                return convertido.ToString(CultureInfo.InvariantCulture) + "%";
            }

            return "0.00%";
        }
        );
    /// <summary>
    /// Converte o tipo Hectare Nulabel em texto
    /// </summary>
    public static FuncValueConverter<Hectare?, string> HectareToStringConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    // Invariant culture, so the separator is always a point, e.g. 3.456 ha gives
                    // "3.46".
                    return float.Round((float)num.Value.Value, 2).ToString(CultureInfo.InvariantCulture);
                }

                return "0";
            }
            );

    /// <summary>
    /// Converte o tipo int Nulavel em texto
    /// </summary>
    public static FuncValueConverter<int?, string> IntToStringConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    return num.Value.ToString(CultureInfo.InvariantCulture);
                }

                return "0";
            }
            );
    /// <summary>
    /// Converte o tipo Kilometre Nulavel em um float Nulavel
    /// </summary>
    public static FuncValueConverter<Kilometre?, float?>
        KilometerToFloatConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    return float.Round((float)num.Value.Value, 2);
                }

                return 0;
            }
        );
    /// <summary>
    /// Converte o tipo Metre Nulavel em um float Nulavel
    /// </summary>
    public static FuncValueConverter<Metre?, float?>
        MeterToFloatConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    return float.Round((float)num.Value.Value, 2);
                }
                return 0;
            }
            );
    /// <summary>
    /// Converte o tipo KilometrePerHour Nulavel em um float Nulavel
    /// </summary>
    public static FuncValueConverter<KilometrePerHour?, float?>
        KilometerPerHourToFloatConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    // Truncated toward zero to whole km/h, not rounded, e.g. 4.9 gives 4.
                    return (int)num.Value.Value;
                }

                return 0;
            }
            );
    /// <summary>
    /// Converte o tipo float como se fosse segundos em uma string do tipo 00:00:00
    /// </summary>
    public static FuncValueConverter<float?, string>
        SecondToHourToStringConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    // Quebra das horas
                    var tempo = (float)num;
                    // For example, 3725.5 s gives 01:02:05. Hours do not wrap at 24, so 90000 s
                    // gives "25:00:00".
                    var h = (int)(tempo / 3600);
                    tempo = tempo % 3600;
                    var m = (int)(tempo / 60);
                    tempo = tempo % 60;
                    var s = (int)tempo;
                    var hourStr = h < 10 ? $"0{h}" : $"{h}";
                    var minStr = m < 10 ? $"0{m}" : $"{m}";
                    var secStr = s < 10 ? $"0{s}" : $"{s}";

                    return $"{hourStr}:{minStr}:{secStr}";
                }

                return "00:00:00";
            }
        );
    /// <summary>
    /// Converte o float Nulavel em boolean: verdadeiro se tem valor diferente de zero
    /// </summary>
    public static FuncValueConverter<float?, bool>
        FloatToBoolConverter { get; } =
        new(
            num => num is not null && num.Value != 0
            );
    /// <summary>
    /// Converte o float em uma string
    /// </summary>
    public static FuncValueConverter<float?, string>
        FloatToStringConverter { get; } =
        new(
            num =>
            {
                if (num is not null)
                {
                    // Formatted with the current culture, unlike the invariant converters above.
                    // Null gives "0", not "0.00".
                    return $"{num:F2}";
                }

                return "0";
            }
            );
    /// <summary>
    /// Converte uma cor no formato do tipo Color responsavel somente pela tabela, me um Brush de avalonia 
    /// </summary>
    public static FuncValueConverter<Color?, IBrush> ColorToIbrushConverter { get; } =
        new(
            cor =>
            {
                if (cor is not null)
                {

                    // Both types hold the same channels; Avalonia's constructor takes alpha first.
                    return new SolidColorBrush(new Avalonia.Media.Color(
                        cor.Value.A,
                        cor.Value.R,
                        cor.Value.G,
                        cor.Value.B
                    ));
                }
                return Brushes.Transparent;
            }
            );
    /// <summary>
    /// Converte um float de metro para centimetro
    /// </summary>
    public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } = new(
        num => float.Round(num * 100, 1)
            );
}
