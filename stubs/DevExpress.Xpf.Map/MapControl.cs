// Stand-in for DevExpress.Xpf.Map.MapControl: holds its layers, zoom level, centre and cache
// options; nothing is drawn.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A map made of layers. The layers written inside it in XAML go to Layers.
    /// </summary>
    [ContentProperty("Layers")]
    public class MapControl : Control
    {
        private readonly Collection<LayerBase> _layers = new Collection<LayerBase>();

        /// <summary>
        /// The map's layers, bottom first.
        /// </summary>
        public Collection<LayerBase> Layers
        {
            get { return _layers; }
        }

        /// <summary>
        /// The zoom level; each step up halves the span shown.
        /// </summary>
        public double ZoomLevel { get; set; }

        /// <summary>
        /// The point shown at the centre.
        /// </summary>
        public GeoPoint CenterPoint { get; set; }

        /// <summary>
        /// Where and how long downloaded tiles are cached.
        /// </summary>
        public CacheOptions CacheOptions { get; set; }
    }
}
