// Stand-in for Visiblox.Charts.DataSeries: an observable, titled list of X/Y points.
using System.Collections.ObjectModel;

namespace Visiblox.Charts
{
    /// <summary>
    /// The points of a series; the chart follows changes to the list.
    /// </summary>
    public class DataSeries<TX, TY> : ObservableCollection<DataPoint<TX, TY>>, IDataSeries
    {
        /// <summary>
        /// The series title.
        /// </summary>
        public string Title { get; set; }
    }
}
