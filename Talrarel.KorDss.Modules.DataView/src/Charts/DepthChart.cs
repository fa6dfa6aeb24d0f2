using Talrarel.Common.Enums;
using Visiblox.Charts;

namespace Talrarel.KorDss.Modules.DataView.Charts
{
    /// <summary>
    /// A parameter's readings against the depth they were taken at (a profile).
    /// </summary>
    public class DepthChart : BaseParameterChart
    {
        public DepthChart(ParamCode paramCode, bool isVisible)
            : base(paramCode, isVisible, new DoubleAxis())
        {
        }
    }
}
