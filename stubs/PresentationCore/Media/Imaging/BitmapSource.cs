// Stand-in of WPF's System.Windows.Media.Imaging.BitmapSource (PresentationCore) for running tests
// under Mono: the base of bitmaps; nothing is decoded or drawn.
namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// A bitmap image.
    /// </summary>
    public abstract class BitmapSource : ImageSource
    {
        /// <summary>
        /// Creates the bitmap.
        /// </summary>
        protected BitmapSource()
        {
        }
    }
}
