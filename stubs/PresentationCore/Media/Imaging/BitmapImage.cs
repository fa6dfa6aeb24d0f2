// Stand-in of WPF's System.Windows.Media.Imaging.BitmapImage (PresentationCore) for running tests
// under Mono: it holds its source (a URI, or a stream whose bytes are read at EndInit when cached on
// load); nothing is decoded or drawn.
using System.ComponentModel;
using System.IO;

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// A bitmap read from a file or a stream.
    /// </summary>
    public sealed class BitmapImage : BitmapSource, ISupportInitialize
    {
        /// <summary>
        /// A bitmap to be set up between BeginInit and EndInit.
        /// </summary>
        public BitmapImage()
        {
        }

        /// <summary>
        /// The bitmap at this URI.
        /// </summary>
        public BitmapImage(Uri uriSource)
        {
            if (uriSource == null)
            {
                throw new ArgumentNullException("uriSource");
            }
            UriSource = uriSource;
        }

        /// <summary>
        /// Where the bitmap is read from.
        /// </summary>
        public Uri UriSource { get; set; }

        /// <summary>
        /// The stream the bitmap is read from.
        /// </summary>
        public Stream StreamSource { get; set; }

        /// <summary>
        /// When the source is read.
        /// </summary>
        public BitmapCacheOption CacheOption { get; set; }

        /// <summary>
        /// Starts setting the bitmap up.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Ends setting the bitmap up. Cached on load, a stream source is read whole now, so the
        /// caller may close it.
        /// </summary>
        public void EndInit()
        {
            if (UriSource == null && StreamSource == null)
            {
                throw new InvalidOperationException("Property 'UriSource' or property 'StreamSource' must be set.");
            }
            if (StreamSource != null && CacheOption == BitmapCacheOption.OnLoad)
            {
                var bytes = new MemoryStream();
                StreamSource.CopyTo(bytes);
                bytes.Position = 0;
                StreamSource = bytes;
            }
        }

        /// <summary>
        /// A new bitmap, for Freezable's cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BitmapImage();
        }
    }
}
