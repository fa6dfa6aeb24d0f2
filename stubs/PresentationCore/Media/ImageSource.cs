// Stand-in of WPF's System.Windows.Media.ImageSource (PresentationCore) for running tests under
// Mono: the base of images; nothing is decoded or drawn.
using System.Windows.Media.Animation;

namespace System.Windows.Media
{
    /// <summary>
    /// An image that elements can show.
    /// </summary>
    public abstract class ImageSource : Animatable
    {
        /// <summary>
        /// Creates the image source.
        /// </summary>
        protected ImageSource()
        {
        }
    }
}
