// Stand-in for Visiblox.Charts.BehaviourManager: several behaviours at work on one chart.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Visiblox.Charts
{
    /// <summary>
    /// Attaches each of its behaviours to the chart it is attached to.
    /// </summary>
    public class BehaviourManager : IBehaviour
    {
        private readonly ObservableCollection<IBehaviour> _behaviours = new ObservableCollection<IBehaviour>();
        private Chart _chart;

        /// <summary>
        /// A manager with no behaviours.
        /// </summary>
        public BehaviourManager()
        {
            _behaviours.CollectionChanged += OnBehavioursChanged;
        }

        /// <summary>
        /// The behaviours at work.
        /// </summary>
        public ObservableCollection<IBehaviour> Behaviours
        {
            get { return _behaviours; }
        }

        /// <summary>
        /// The chart every behaviour works on.
        /// </summary>
        public Chart Chart
        {
            get { return _chart; }
            set
            {
                _chart = value;
                foreach (var behaviour in _behaviours)
                {
                    behaviour.Chart = value;
                }
            }
        }

        private void OnBehavioursChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var behaviour in e.OldItems.Cast<IBehaviour>())
                {
                    behaviour.Chart = null;
                }
            }
            if (e.NewItems != null)
            {
                foreach (var behaviour in e.NewItems.Cast<IBehaviour>())
                {
                    behaviour.Chart = _chart;
                }
            }
        }
    }
}
