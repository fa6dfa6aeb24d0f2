// Stand-in for DevExpress.Xpf.Printing.DocumentPreview: a plain control holding its model and the
// bar manager of its tool bar; nothing drawn.
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// Previews the document of a link, with a main tool bar.
    /// </summary>
    public class DocumentPreview : ContentControl
    {
        /// <summary>
        /// A preview whose bar manager holds the main tool bar; the bar manager is its content, so
        /// it is loaded with the preview.
        /// </summary>
        public DocumentPreview()
        {
            BarManager = new BarManager();
            BarManager.Bars.Add(new Bar());
            Content = BarManager;
        }

        /// <summary>
        /// What is previewed, and the print and page-setup commands.
        /// </summary>
        public LinkPreviewModel Model { get; set; }

        /// <summary>
        /// Holds the preview's tool bars.
        /// </summary>
        public BarManager BarManager { get; private set; }
    }
}
