// Stand-in for Visiblox.Charts.AxisLabelPosition: whether an axis shows its labels.
namespace Visiblox.Charts
{
    /// <summary>
    /// Whether an axis shows its labels.
    /// </summary>
    public enum AxisLabelPosition
    {
        /// <summary>
        /// Labels shown.
        /// </summary>
        Show,

        /// <summary>
        /// Labels hidden.
        /// </summary>
        Hide
    }
}
