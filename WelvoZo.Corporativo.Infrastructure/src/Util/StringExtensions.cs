/*
 * The digits of a text as a number, for ordering rows by the number in their description.
 */
using System.Linq;

namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public static class StringExtensions
    {
        /// <summary>
        /// "Caixa 12-B3" gives 123; a text with no digits (or null) gives 0.
        /// </summary>
        public static long GetOnlyNumbersOrDefault(this string texto)
        {
            long numero;
            string digitos = new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());
            return long.TryParse(digitos, out numero) ? numero : 0;
        }
    }
}
