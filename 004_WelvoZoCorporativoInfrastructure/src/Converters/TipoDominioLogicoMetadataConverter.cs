using System;
using System.Windows.Data;
using WelvoZo.Corporativo.POCO;
using System.Windows;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Util.Extensions;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    /// <summary>
    /// Shows the element only for logical-domain or boolean metadata types. Every other type is
    /// collapsed.
    /// </summary>
    [ValueConversion(typeof(byte), typeof(Visibility))]
    public class TipoDominioLogicoMetadataConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return Visibility.Collapsed;
            
            byte tipoMetadata;
            // Accepts anything whose text parses as a byte, such as a boxed byte or the string
            // "3".
            if(byte.TryParse(value.ToString(),out tipoMetadata))
            {
                if (tipoMetadata.ToEnum<TipoMetadata>() == TipoMetadata.DominioLogico || tipoMetadata.ToEnum<TipoMetadata>() == TipoMetadata.Booleano)
                    return Visibility.Visible;
            }
            else if ((TipoMetadata)value == TipoMetadata.DominioLogico || (TipoMetadata)value == TipoMetadata.Booleano)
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
