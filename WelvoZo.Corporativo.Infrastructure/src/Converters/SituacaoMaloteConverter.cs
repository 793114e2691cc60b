/*
 * Maps a parcel status letter to its Portuguese label for display; the binding is one-way.
 */
namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    using WelvoZo.Util.Extensions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    [ValueConversion(typeof(string), typeof(string))]
    public class SituacaoMaloteConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unknown letters and null give an empty string; matching is case-sensitive, so "e"
            // gives no label.
            var situacao = string.Empty;
            // A null value gives an empty string.
            switch (value?.ToString())
            {
                case "E": situacao = "Enviado"; break;
                case "P": situacao = "Pendente"; break;
                case "D": situacao = "Disponível"; break;
                case "C": situacao = "Cancelado"; break;
                case "T": situacao = "Estoque Central"; break;
                case "X": situacao = "Extraviado"; break;
                case "R": situacao = "Cadastrado"; break;
            }
            return situacao;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The label is not turned back into a letter.
            return null;
        }
    }
}
