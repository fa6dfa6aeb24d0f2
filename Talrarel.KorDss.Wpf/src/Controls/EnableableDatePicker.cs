using System.Windows.Controls;

namespace Talrarel.KorDss.Wpf.Controls
{
    /// <summary>
    /// The date picker of the date range filters; callers black out the dates before the chosen
    /// start through BlackoutDates.
    /// </summary>
    public class EnableableDatePicker : DatePicker
    {
    }
}
