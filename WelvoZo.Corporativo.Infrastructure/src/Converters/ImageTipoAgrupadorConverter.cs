/*
 * Chooses an icon resource for a grouping code from the code's first two characters. A null value
 * or an unlisted prefix gets the document icon.
 */
using System;
using System.Windows.Data;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class ImageTipoAgrupadorConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Substring(0, 2) needs at least two characters, so "P" or "" throws. Example:
                // "CX0012" gives "CX" and the box icon.
                switch (value.ToString().Substring(0, 2))
                {
                    case "PC":
                        // The "/Assembly;component/path" form is a WPF pack URI for a resource
                        // compiled into that assembly.
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-pacote.png";
                    case "CX":
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-caixa.png";
                    case "LC":
                        // "LC", "MF" and "EV" all share the search icon.
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/search.png";
                    case "MF":
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/search.png";
                    case "EV":
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/search.png";
                    case "PT": //AGR_Prateleira
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-prateleira.png";
                    case "MD": //Agr_Modulo
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-modulo.png";
                    case "ST": //Agr_Estante
                        return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-estante.png";
                }
            }

            return @"/WelvoZo.Corporativo.Infrastructure;component/Resources/icn-documento.png";
        }

        /// <summary>
        /// Display-only: no path is turned back into a code.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
