/*
 * Formats a numeric value for WPF bindings as eight digits with a dash after the fifth, and strips
 * dashes and spaces on the way back. Convert checks the value is an integer, pads it with
 * ZerosEsquerda, then applies the mask.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.ComponentModel;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    /// <summary>
    /// Converte um number para um cep.
    /// </summary>
    public class CEPConverter : IValueConverter
    {
        #region IValueConverter Membros

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                long numeroCEP;
                // Non-numeric input yields null, so the binding shows nothing instead of a partial
                // mask.
                if (!long.TryParse(value.ToString(), out numeroCEP))
                {
                    return null;
                }
                value = value.ToString().Replace(" ", "");
                var maskedTextProvider = new MaskedTextProvider("00000-000", culture);                
                // Padding restores dropped leading zeros: 1310100 becomes 01310100, shown as
                // 01310-100.
                maskedTextProvider.Set(ZerosEsquerda(value.ToString(), 8));

                return maskedTextProvider.ToString();
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString().Replace("-", "").Replace(" ", "");
        }

        #endregion

        public static string ZerosEsquerda(string strString, int intTamanho)
        {
            string strRetorna = "";
            // Only the missing characters are added, so a string already intTamanho long or longer
            // comes back unchanged.
            for (int i = 1; i <= (intTamanho - strString.Length); i++)
            {
                strRetorna = strRetorna + "0";
            }
            return strRetorna + strString;
        }
    }
}
