using System.Windows.Media;
using DevExpress.Xpf.Map;

namespace Talrarel.KorDss.Wpf.Domain
{
    /// <summary>
    /// A pushpin that carries an image for its marker template and an ID that click handlers read
    /// back (a site name or a data grid row index).
    /// </summary>
    public class MapPushPinExtended : MapPushpin
    {
        /// <summary>
        /// A pin with the given marker image (may be null) and ID.
        /// </summary>
        public MapPushPinExtended(ImageSource image, string id)
        {
            Image = image;
            ID = id;
        }

        /// <summary>
        /// The image that the marker template binds to.
        /// </summary>
        public ImageSource Image { get; private set; }

        /// <summary>
        /// The pin's identifier.
        /// </summary>
        public string ID { get; private set; }
    }
}
