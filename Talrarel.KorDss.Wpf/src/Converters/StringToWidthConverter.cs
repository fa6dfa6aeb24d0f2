/*
 * Converts a bound string to a width: null or empty gives 100 and other text is parsed, so "250"
 * gives 250.0; ConvertBack returns null.
 */
using System;
using System.Windows.Data;

namespace Talrarel.KorDss.Wpf.Converters
{
    public class StringToWidthConverter : IValueConverter
    {
        private const double DefaultDouble = 100;

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value fails this cast, and non-numeric text makes Double.Parse throw.
            var valueStr = (String)value;
            return String.IsNullOrEmpty(valueStr) ? DefaultDouble : Double.Parse(valueStr);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
