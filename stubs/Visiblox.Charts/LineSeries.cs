// Stand-in for Visiblox.Charts.LineSeries: data points joined by a line of the given brush; nothing
// drawn.
using System.Windows.Media;

namespace Visiblox.Charts
{
    /// <summary>
    /// A series drawn as a line.
    /// </summary>
    public class LineSeries : IChartSeries
    {
        /// <summary>
        /// The data shown.
        /// </summary>
        public IDataSeries DataSeries { get; set; }

        /// <summary>
        /// The line's brush.
        /// </summary>
        public Brush LineStroke { get; set; }
    }
}
