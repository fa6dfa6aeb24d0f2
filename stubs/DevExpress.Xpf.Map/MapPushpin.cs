// Stand-in for DevExpress.Xpf.Map.MapPushpin: a marker at a geographic location with its text,
// information and brushes; nothing is drawn.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A pushpin on a vector layer.
    /// </summary>
    public class MapPushpin : MapItem
    {
        /// <summary>
        /// Where the pin stands.
        /// </summary>
        public GeoPoint Location { get; set; }

        /// <summary>
        /// The pin's fill.
        /// </summary>
        public Brush Brush { get; set; }

        /// <summary>
        /// The label shown on the pin.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The brush of the label.
        /// </summary>
        public Brush TextBrush { get; set; }

        /// <summary>
        /// Further text about the pin.
        /// </summary>
        public string Information { get; set; }

        /// <summary>
        /// The template of the marker, in place of the default one.
        /// </summary>
        public DataTemplate MarkerTemplate { get; set; }

        /// <summary>
        /// Whether the pin is shown highlighted.
        /// </summary>
        public bool IsHighlighted { get; set; }
    }
}
