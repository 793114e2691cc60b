/*
 * Chooses a label color string for a related document from the first two characters of its code. A
 * null value or an unlisted prefix gets the default color.
 */
using System;
using System.Windows.Data;

namespace WelvoZo.Corporativo.Infrastructure.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class RelationDocLabelConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Values shorter than two characters throw here rather than reaching the default.
                // Example: "ST045" gives "ST".
                switch (value.ToString().Substring(0, 2))
                {
                    case "PC":
                        return @"#E07E1D";
                    // Some entries are eight-digit ARGB and others six-digit RGB, and WPF accepts
                    // both.
                    case "PA":
                        return @"#FF707991";
                    case "CX":
                        return @"#E2A61D";
                    // "CX" and "CA" share one color.
                    case "CA":
                        return @"#E2A61D";                    
                    case "LC":
                        return @"#94A528";
                    case "MF":
                        return @"#E94489";
                    case "EV":
                        return @"#A5C715";
                    case "PT":
                        return @"#007EC1";
                    case "MD":
                        return @"#066089";
                    case "ST":
                        return @"#003649";
                    case "PL":
                        return @"#FF956A10";
                    case "AR":
                        return @"#708090";	
                    case "GV":
                        return @"#8B4513";	
                    case "FL":
                        return @"#00CED1";	
                }
            }
            
            // This is also the result for null, since the switch is skipped.
            return @"#40B7AD";
        }

        /// <summary>
        /// Colors are never mapped back to codes.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
