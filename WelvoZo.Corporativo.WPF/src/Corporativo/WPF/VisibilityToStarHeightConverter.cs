/*
 * Converts a Visibility into a star GridLength for a Grid row. Collapsed gives 0*, so the row
 * takes no space; any other value gives the star factor from the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WelvoZo.Corporativo.WPF
{
    /// <summary>
    /// Converts <b>Collapsed</b> to 0 star. Any other visibility to the star height given as parameter.
    /// </summary>
    public class VisibilityToStarHeightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType,
                              object parameter, CultureInfo culture)
        {
            if (((Visibility) value) == Visibility.Collapsed)
            {
                return new GridLength(0, GridUnitType.Star);
            }
            // The parameter is parsed with the binding culture, so "2" yields 2*; a null parameter
            // throws.
            return new GridLength(double.Parse(parameter.ToString(), culture), GridUnitType.Star);
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
