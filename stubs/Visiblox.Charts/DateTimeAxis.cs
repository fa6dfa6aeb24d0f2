// Stand-in for Visiblox.Charts.DateTimeAxis: an axis of dates and times.
using System;

namespace Visiblox.Charts
{
    /// <summary>
    /// An axis over dates and times.
    /// </summary>
    public class DateTimeAxis : AxisBase<DateTime>
    {
    }
}
