// Stand-in for Visiblox.Charts.IBehaviour: what the mouse does on a chart.
namespace Visiblox.Charts
{
    /// <summary>
    /// A mouse behaviour of a chart, attached by setting Chart.
    /// </summary>
    public interface IBehaviour
    {
        /// <summary>
        /// The chart the behaviour works on, or null when detached.
        /// </summary>
        Chart Chart { get; set; }
    }
}
