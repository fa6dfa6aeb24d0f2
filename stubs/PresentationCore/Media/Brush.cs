// Stand-in of WPF's System.Windows.Media.Brush (PresentationCore) for running tests under Mono: the
// base of brushes; nothing is painted.
using System.Windows.Media.Animation;

namespace System.Windows.Media
{
    /// <summary>
    /// What fills or outlines an element.
    /// </summary>
    public abstract class Brush : Animatable
    {
        /// <summary>
        /// Creates the brush.
        /// </summary>
        protected Brush()
        {
        }
    }
}
