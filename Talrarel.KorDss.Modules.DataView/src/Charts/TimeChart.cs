using Talrarel.Common.Enums;
using Visiblox.Charts;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
    /// <summary>
    /// A parameter's readings against the time they were taken.
    /// </summary>
    public class TimeChart : BaseParameterChart
    {
        public TimeChart(ParamCode paramCode, bool isVisible)
            : base(paramCode, isVisible, new DateTimeAxis())
        {
        }
    }
}
