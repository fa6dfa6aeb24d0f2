/*
 * Multi-value binding converter that returns true only when the first two numbers summed are less
 * than the third, with both sides rounded to two decimals; null or NaN input gives false.
 */
namespace Talrarel.KorDss.Wpf.Converters
{
    using System;
    using System.Windows.Data;

    public class ScrollbarOnFarRightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null)
            {
                return false;
            }

            // Fewer than three values throws.
            if (values[0] == null || values[1] == null || values[2] == null)
            {
                return false;
            }

            if (values[0].Equals(double.NaN) || values[1].Equals(double.NaN) || values[2].Equals(double.NaN))
            {
                return false;
            }

            double valueOne = 0;
            double valueTwo = 0;
            double valueThree = 0;

            // Values pass through their string form, and a failed parse leaves 0.
            double.TryParse(values[0].ToString(), out valueOne);
            double.TryParse(values[1].ToString(), out valueTwo);
            double.TryParse(values[2].ToString(), out valueThree);

            // Example: 10.004 + 90 rounds to 100.00, which is not below 100.00, so the result is
            // false.
            return Math.Round(valueOne + valueTwo, 2) < Math.Round(valueThree, 2);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
