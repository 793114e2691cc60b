namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Formats phone numbers. Masked text of 10 or 11 digits is rebuilt, plain 10-digit numbers
    /// use a 10-digit mask, and other plain numbers are zero-padded into an 11-digit mask.
    /// </summary>
    public class TelefoneConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                long vlrAux;
                // Text with mask characters fails to parse and takes this branch. A plain digit
                // string goes to the mask branch.
                if (!long.TryParse(value.ToString(), out vlrAux))
                {
                    // After stripping, "(11) 3456-7890" becomes "1134567890" (10 digits), which
                    // formats as "(11) 3456-7890". Any other length returns an empty string.
                    string aux = value.ToString().Replace(" ", "").Replace("(", "").Replace(")", "").Replace("-", "");
                    string tel_Retorno = string.Empty;
                    if (aux.Trim().Length == 10)
                        tel_Retorno = string.Format("({0}) {1}-{2}", aux.ToString().Substring(0, 2), aux.ToString().Substring(2, 4), aux.ToString().Substring(6, 4));
                    else if (aux.Trim().Length == 11)
                        tel_Retorno = string.Format("({0}) {1}-{2}", aux.ToString().Substring(0, 2), aux.ToString().Substring(2, 5), aux.ToString().Substring(7, 4));
                    return tel_Retorno;
                }
                else
                {
                    //Converte os caracteres digitados pelo usuário

                    System.ComponentModel.MaskedTextProvider textProvider = new System.ComponentModel.MaskedTextProvider("(00) 00000-0000", culture);

                    // Se o valor possui espaços, remove os espaços
                    value = value.ToString().Replace(" ", "");
                    string digitos = value.ToString();
                    // 1134567890 (10 digits) is shown as "(11) 3456-7890".
                    if (digitos.Length == 10)
                        return string.Format("({0}) {1}-{2}", digitos.Substring(0, 2), digitos.Substring(2, 4), digitos.Substring(6, 4));
                    // Other lengths are padded to 11 digits.
                    textProvider.Set(ZerosEsquerda(value.ToString(), 11));
                    return textProvider.ToString();
                }
            }
            else
                return "(00) 00000-0000";
        }

        /// <summary>
        /// Returns the formatted text unchanged. Mask characters are not removed.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Preenche com zeros a esquerda de uma sequencia de caracteres
        /// </summary>
        /// <param name="strString">string de retorno</param>
        /// <param name="intTamanho">tamanho da string de retorno</param>
        /// <returns>retorno com zeros a esquerda</returns>
        public static string ZerosEsquerda(string strString, int intTamanho)
        {
            string strTexto;
            strTexto = "";
            // Adds no zeros when the string is already as long as intTamanho or longer.
            for (int i = 1; i <= intTamanho - strString.Length; i += 1)
            {
                strTexto = strTexto + "0";
            }
            return strTexto + strString;
        }
    }
}
