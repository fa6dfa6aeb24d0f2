// Stand-in for Visiblox.Charts.Chart: a chart holding its series, its two axes and its behaviour;
// a plain control, nothing drawn.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Visiblox.Charts
{
    /// <summary>
    /// A chart of series against an X and a Y axis.
    /// </summary>
    public class Chart : Control
    {
        private readonly ObservableCollection<IChartSeries> _series = new ObservableCollection<IChartSeries>();
        private IBehaviour _behaviour;

        /// <summary>
        /// The series shown.
        /// </summary>
        public ObservableCollection<IChartSeries> Series
        {
            get { return _series; }
        }

        /// <summary>
        /// The horizontal axis.
        /// </summary>
        public IAxis XAxis { get; set; }

        /// <summary>
        /// The vertical axis.
        /// </summary>
        public IAxis YAxis { get; set; }

        /// <summary>
        /// What the mouse does on the chart; the behaviour is attached to this chart.
        /// </summary>
        public IBehaviour Behaviour
        {
            get { return _behaviour; }
            set
            {
                if (_behaviour != null)
                {
                    _behaviour.Chart = null;
                }
                _behaviour = value;
                if (_behaviour != null)
                {
                    _behaviour.Chart = this;
                }
            }
        }
    }
}
