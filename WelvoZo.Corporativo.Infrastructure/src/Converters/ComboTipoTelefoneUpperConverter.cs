/*
 * Translates one-letter phone-type codes into uppercase labels and back. Unlike the pouch
 * converter, any unmatched or null input yields an empty string in both directions.
 */
using System;
using System.Windows.Data;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    public class ComboTipoTelefoneUpperConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null and goes straight to the empty-string return.
            var tipoTelefone = value as string;
            
            if (tipoTelefone != null)
            {
                switch (tipoTelefone)
                {
                    case "A":
                        return "ALTERNATIVO";
                    case "C":
                        return "COMERCIAL";
                    case "R":
                        return "RESIDENCIAL";
                    case "M":
                        return "CELULAR";
                    case "F":
                        return "FAX";
                }
            }

            // An unknown code such as "X" shows as blank, so the original letter is lost on
            // display.
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var tipoTelefone = value as string;

            if (tipoTelefone != null)
            {
                switch (tipoTelefone)
                {
                    case "ALTERNATIVO":
                        return "A";
                    case "COMERCIAL":
                        return "C";
                    case "RESIDENCIAL":
                        return "R";
                    case "CELULAR":
                        return "M";
                    case "FAX":
                        return "F";
                }
            }
            // Converting back an unlisted label, or a blank one, stores "" rather than the
            // previous code.
            return "";
        }

        #endregion
    }
}
