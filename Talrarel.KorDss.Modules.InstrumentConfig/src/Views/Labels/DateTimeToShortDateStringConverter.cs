/*
 * WPF value converter that turns a DateTime into its short date string, formatted with the
 * thread's current culture rather than the culture argument. Any other value becomes null, and
 * ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.Labels
{
    class DateTimeToShortDateStringConverter : BaseConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is DateTime) ? null : ((DateTime)value).ToShortDateString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
