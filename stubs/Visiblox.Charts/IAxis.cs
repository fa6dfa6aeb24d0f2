// Stand-in for Visiblox.Charts.IAxis: a chart axis and its zoom.
namespace Visiblox.Charts
{
    /// <summary>
    /// An axis of a chart.
    /// </summary>
    public interface IAxis
    {
        /// <summary>
        /// The part of the data range shown.
        /// </summary>
        Zoom Zoom { get; set; }

        /// <summary>
        /// Whether the axis is shown.
        /// </summary>
        bool ShowAxis { get; set; }

        /// <summary>
        /// Whether the axis labels are shown.
        /// </summary>
        AxisLabelPosition LabelPosition { get; set; }
    }
}
