// Stand-in of WPF's System.Windows.Media.Imaging.BitmapFrame (PresentationCore) for running tests
// under Mono: a frame knows the URI it came from; nothing is decoded or drawn.
namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// One frame of an image file.
    /// </summary>
    public abstract class BitmapFrame : BitmapSource
    {
        /// <summary>
        /// Creates the frame.
        /// </summary>
        protected BitmapFrame()
        {
        }

        /// <summary>
        /// The frame of the image at this URI.
        /// </summary>
        public static BitmapFrame Create(Uri bitmapUri)
        {
            if (bitmapUri == null)
            {
                throw new ArgumentNullException("bitmapUri");
            }
            return new UriBitmapFrame(bitmapUri);
        }

        /// <summary>
        /// A frame read from a URI.
        /// </summary>
        private sealed class UriBitmapFrame : BitmapFrame
        {
            private readonly Uri _uri;

            public UriBitmapFrame(Uri uri)
            {
                _uri = uri;
            }

            public override string ToString()
            {
                return _uri.ToString();
            }

            protected override Freezable CreateInstanceCore()
            {
                return new UriBitmapFrame(_uri);
            }
        }
    }
}
