// Stand-in for DevExpress.Xpf.Bars.BarManager: a plain control holding its bars, nothing drawn.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>
    /// Holds the tool bars of a view.
    /// </summary>
    public class BarManager : Control
    {
        private readonly ObservableCollection<Bar> _bars = new ObservableCollection<Bar>();

        /// <summary>
        /// The bars, in the order they were added.
        /// </summary>
        public ObservableCollection<Bar> Bars
        {
            get { return _bars; }
        }
    }
}
