/*
 * Turns a metadata-type code into a Visibility. The input is either text that parses as a byte (a
 * byte, a small int, or a string such as "2") or a boxed TipoMetadata value.
 */
using System;
using System.Windows.Data;
using WelvoZo.Corporativo.POCO;
using System.Windows;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Util.Extensions;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    /// <summary>
    /// Shows the element only for domain or logical (yes/no) metadata types. Every other type is
    /// collapsed.
    /// </summary>
    [ValueConversion(typeof(byte), typeof(Visibility))]
    public class TipoDominioLogicoMetadataConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null is handled first, because ToString on it would throw.
            if (value == null) return Visibility.Collapsed;
            
            byte tipoMetadata;
            // A boxed enum's ToString gives its name, such as "DOMINIO", which does not parse.
            // Enum values therefore take the else-if cast below. A non-numeric string that is not
            // the enum throws there.
            if(byte.TryParse(value.ToString(),out tipoMetadata))
            {
                // A parsed byte for any other type falls through to Collapsed.
                if (tipoMetadata.ToEnum<TipoMetadata>() == TipoMetadata.DOMINIO || tipoMetadata.ToEnum<TipoMetadata>() == TipoMetadata.LOGICO)
                    return Visibility.Visible;
            }
            else if ((TipoMetadata)value == TipoMetadata.DOMINIO || (TipoMetadata)value == TipoMetadata.LOGICO)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
