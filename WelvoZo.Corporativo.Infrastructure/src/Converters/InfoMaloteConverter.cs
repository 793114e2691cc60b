/*
 * Joins four bound values (number, batch, colour, type) into one labelled text: on one line
 * separated by " | " when no parameter is given, or one per line when the parameter is "Vertical".
 */
namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class InfoMaloteConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string info = "";

            // Fewer than four bindings return an error text in place of the label.
            if (values.Length < 4)
            {
                info = "{ERRO! Parametro de binding incorreto}";
                return info;
            }

            // Non-string values are skipped, so a null number leaves the text starting with " |
            // Lote: ".
            if (parameter == null)
            {
                if (values[0] is string) info = "Número: " + values[0];
                if (values[1] is string) info += " | Lote: " + values[1];
                if (values[2] is string) info += " | Cor: " + values[2];
                if (values[3] is string) info += " | Tipo: " + values[3];
            }
            else if (parameter is string && (parameter as string) == "Vertical")
            {
                if (values[0] is string) info = "Número: " + values[0];
                if (values[1] is string) info += "\nLote: " + values[1];
                if (values[2] is string) info += "\nCor: " + values[2];
                if (values[3] is string) info += "\nTipo: " + values[3];
            }

            // Any other parameter value returns an empty string.
            return info;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
