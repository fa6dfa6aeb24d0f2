// Stand-in for Visiblox.Charts.IChartSeries: a series a chart shows.
namespace Visiblox.Charts
{
    /// <summary>
    /// A series of a chart: the data it shows.
    /// </summary>
    public interface IChartSeries
    {
        /// <summary>
        /// The data shown.
        /// </summary>
        IDataSeries DataSeries { get; set; }
    }
}
