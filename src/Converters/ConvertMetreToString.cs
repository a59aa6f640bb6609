/*
 * Converts between Metre and text for Avalonia bindings: Convert shows the bare numeric Value with
 * no unit, and ConvertBack parses text into a Metre.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.Apresentacao.Silvicultura.Aplicativo.Converters;

public class ConvertMetreToString : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return string.Empty;
        }
        if (value is not Metre metre)
        {
            return value;
        }

        return $"{metre.Value}";
    }
    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is null || value.GetType() != typeof(string) || string.IsNullOrEmpty((string)value))
        {
            return new Metre(0);
        }

        // TryParse here uses the current culture; null, empty or unparsable text such as "abc" all
        // end as Metre(0).
        if (double.TryParse((string)value, out var result))
        {
            return new Metre(result);
        }
        return new Metre(0);
    }
}
