/*
 * Translates one-letter courier-pouch situation codes into uppercase labels and back. An unknown
 * value passes through unchanged in both directions, so a new code shows as its raw letter instead
 * of a blank.
 */
using System;
using System.Windows.Data;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    public class ComboSituacaoMaloteConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null here and ends at the final return null.
            var situacaoMalote = value as string;
            
            if (situacaoMalote != null)
            {
                switch (situacaoMalote)
                {
                    case "P":
                        return "PENDENTE";
                    case "E":
                        return "ENVIADO";
                    case "D":
                        return "DISPONIVEL";
                    case "T":
                        return "ESTOQUE CENTRAL";
                    case "X":
                        return "EXTRAVIADO";
                    case "C":
                        return "CANCELADO";
                    case "R":
                        return "CADASTRADO";
                    default:
                        return situacaoMalote;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var situacaoMalote = value as string;

            // The null test is on value, not situacaoMalote. A non-null, non-string value reaches
            // the switch as a null string, falls to default, and still returns null.
            if (value == null) return null;

            switch (situacaoMalote)
            {
                case "PENDENTE":
                    return "P";
                case "ENVIADO":
                    return "E";
                case "DISPONIVEL":
                    return "D";
                // Both spellings map to "T". Convert emits the spaced form, so "T" → "ESTOQUE
                // CENTRAL" → "T" round-trips.
                case "ESTOQUE_CENTRAL":
                case "ESTOQUE CENTRAL":
                    return "T";
                case "EXTRAVIADO":
                    return "X";
                case "CANCELADO":
                    return "C";
                case "CADASTRADO":
                    return "R";
                default:
                    return situacaoMalote;
            }
        }

        #endregion
    }
}
