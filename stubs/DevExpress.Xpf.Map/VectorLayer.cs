// Stand-in for DevExpress.Xpf.Map.VectorLayer: the layer that holds map items such as pushpins;
// nothing is drawn.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A layer of vector items.
    /// </summary>
    public class VectorLayer : LayerBase
    {
        private readonly ObservableCollection<MapItem> _items = new ObservableCollection<MapItem>();

        /// <summary>
        /// The items on this layer.
        /// </summary>
        public ObservableCollection<MapItem> Items
        {
            get { return _items; }
        }
    }
}
