// Stand-in for Visiblox.Charts.IDataSeries: the titled points of a series.
using System.Collections;

namespace Visiblox.Charts
{
    /// <summary>
    /// The points of a series, with a title.
    /// </summary>
    public interface IDataSeries : IEnumerable
    {
        /// <summary>
        /// The series title.
        /// </summary>
        string Title { get; set; }
    }
}
