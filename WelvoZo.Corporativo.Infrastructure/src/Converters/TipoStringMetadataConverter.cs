/*
 * Decides field visibility from a metadata type given as a number or an enum value. Number and
 * currency types stay collapsed here, so each field appears in only one of the two converters for
 * those types.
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
    /// Shows the field only for the date and text metadata types, the counterpart of
    /// TipoNumeroMetadataConverter.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class TipoStringMetadataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return Visibility.Collapsed;

            byte valor;
            // Numeric text between 0 and 255 goes through ToEnum; anything else is cast directly.
            if (byte.TryParse(value.ToString(), out valor))
            {
                if (valor.ToEnum<TipoMetadata>() == TipoMetadata.DATA ||
                    valor.ToEnum<TipoMetadata>() == TipoMetadata.TEXTOFIXO ||
                    valor.ToEnum<TipoMetadata>() == TipoMetadata.TEXTOVARIAVEL ||
                    valor.ToEnum<TipoMetadata>() == TipoMetadata.TEXTOLONGO)                    
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            else 
            {
                // An enum value's text is its name, so it fails the byte parse and lands here; the
                // cast requires value to be a boxed TipoMetadata.
                switch ((TipoMetadata)value)
                {
                    case TipoMetadata.DATA:
                    case TipoMetadata.TEXTOFIXO:
                    case TipoMetadata.TEXTOVARIAVEL:
                    case TipoMetadata.TEXTOLONGO:
                        return Visibility.Visible;
                    default:
                        return Visibility.Collapsed;                    
                }
            }


        }

        /// <summary>
        /// One-way: no conversion back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }       
    }
}
