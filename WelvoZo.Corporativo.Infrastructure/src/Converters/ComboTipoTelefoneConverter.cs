/*
 * Translates one-letter phone type codes into display labels for a bound control, and translates
 * the chosen label back into its code. The two switches are mirror images, so a round trip returns
 * the original code.
 */
using System;
using System.Windows.Data;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    /// <summary>
    /// Same codes as the upper-case converter, but with mixed-case labels. FAX stays upper-case in
    /// both directions.
    /// </summary>
    public class ComboTipoTelefoneConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value, such as a boxed char 'C', becomes null here and so shows as an
            // empty label.
            var tipoTelefone = value as string;
            
            if (tipoTelefone != null)
            {
                switch (tipoTelefone)
                {
                    case "A":
                        return "Alternativo";
                    case "C":
                        return "Comercial";
                    case "R":
                        return "Residencial";
                    // The label for "M" does not begin with that letter, so the code cannot be
                    // derived from the label's initial.
                    case "M":
                        return "Celular";
                    case "F":
                        return "FAX";
                }
            }

            // Unknown codes, null and lower-case letters such as "c" all yield an empty string
            // rather than null.
            return "";
        }

        /// <summary>
        /// Matching is case-sensitive, so "comercial" is not recognised and becomes "".
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var tipoTelefone = value as string;

            if (tipoTelefone != null)
            {
                switch (tipoTelefone)
                {
                    case "Alternativo":
                        return "A";
                    case "Comercial":
                        return "C";
                    case "Residencial":
                        return "R";
                    case "Celular":
                        return "M";
                    case "FAX":
                        return "F";
                }
            }
            // An unrecognised label is written back as an empty code, not null.
            return "";
        }

        #endregion
    }
}
