/*
 * Builds an address block from seven bound strings, placing separators after the parts.
 */
namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class InfoUnidadeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string info = "";

            // Fewer than seven bindings return an error text.
            if (values.Length < 7)
            {
                info = "{ERRO! Parametro de binding incorreto}";
                return info;
            }

            // Each separator follows its own value, so a skipped non-string part also drops its
            // separator. For example, "Loja", "Rua A", "10", "Centro", "SP", "SP" and "01000-000"
            // give "Loja\nRua A, 10\nCentro - SP/SP\n01000-000".
            if (values[0] is string) info = values[0] + "\n";
            if (values[1] is string) info += values[1] + ", ";
            if (values[2] is string) info += values[2] + "\n";
            if (values[3] is string) info += values[3] + " - ";
            if (values[4] is string) info += values[4] + "/";
            if (values[5] is string) info += values[5] + "\n";
            if (values[6] is string) info += values[6];

            return info;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
