/*
 * Decides field visibility from a metadata type that is bound either as a number or as a
 * TipoMetadata value.
 */
namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using WelvoZo.Corporativo.POCO.Enums;
    using WelvoZo.Util.Extensions;
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Shows the field only for the number and currency metadata types. A null value is collapsed.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class TipoNumeroMetadataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return Visibility.Collapsed;

            byte valor;
            // Text that parses as a byte (0 to 255) is turned into the enum through ToEnum. An
            // enum value's ToString gives its name, which fails the parse and takes the cast
            // branch, and that branch expects a boxed TipoMetadata.
            if (byte.TryParse(value.ToString(), out valor))
            {
                if (valor.ToEnum<TipoMetadata>() == TipoMetadata.NUMERO ||
                    valor.ToEnum<TipoMetadata>() == TipoMetadata.MOEDA)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            else
                if ((TipoMetadata)value == TipoMetadata.NUMERO ||
                    (TipoMetadata)value == TipoMetadata.MOEDA)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;         
            
        }

        /// <summary>
        /// One-way: nothing is converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }       
    }
}
