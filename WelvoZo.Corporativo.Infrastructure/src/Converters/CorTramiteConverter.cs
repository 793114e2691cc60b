/*
 * Maps a procedure-step situation to a color string for the display. Any situation not listed
 * falls back to the same color as FINALIZADO.
 */
using System;
using System.Windows.Data;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class CorTramiteConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Eight-digit strings carry an alpha byte before RGB, while six-digit strings are plain
        /// RGB. Both forms parse as WPF color text.
        /// </summary>
        private const string COR_LARANJA = "#FFF88A03";
        private const string COR_VEMELHO = "#FF0000";
        private const string COR_VEMELHO_CLARO = "#FF6A6A";
        private const string COR_VERDE = "#FF11D811";
        private const string COR_AMARELO = "#FFFFD200";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed byte, or a boxed enum whose underlying type is byte.
            // Unboxing a boxed int or null throws instead of reaching default.
            switch ((byte)value)
            {            
                case (byte)SituacaoTramite.PENDENTE:
                    return COR_LARANJA;
                case (byte)SituacaoTramite.ACEITO:
                    return COR_VERDE;
                case (byte)SituacaoTramite.FINALIZADO:
                    return COR_AMARELO;
                case (byte)SituacaoTramite.EXTRAVIADO:
                    return COR_VEMELHO;
                case (byte)SituacaoTramite.REJEITADO:
                    return COR_VEMELHO_CLARO;
                default:
                    return COR_AMARELO;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
