// Stand-in for DevExpress.Xpf.Printing.LinkPreviewModel: the print and page-setup commands of a
// preview, carried out by WPF's print dialog on the link's document.
using System.Printing;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// What a DocumentPreview shows and does for one link.
    /// </summary>
    public class LinkPreviewModel
    {
        /// <summary>
        /// A model for the link's document.
        /// </summary>
        public LinkPreviewModel(PrintableControlLink link)
        {
            Link = link;
            PrintCommand = new PreviewCommand(parameter => Print());
            PageSetupCommand = new PreviewCommand(parameter => ShowPageSetup());
        }

        /// <summary>
        /// The link previewed.
        /// </summary>
        public PrintableControlLink Link { get; private set; }

        /// <summary>
        /// Asks for a printer and prints the link's document on it.
        /// </summary>
        public ICommand PrintCommand { get; private set; }

        /// <summary>
        /// Asks for the page orientation and lays the document out again with it.
        /// </summary>
        public ICommand PageSetupCommand { get; private set; }

        private void Print()
        {
            var dialog = new PrintDialog();
            if (Link.Document != null && dialog.ShowDialog() == true)
            {
                dialog.PrintDocument(Link.Document.DocumentPaginator, "KorDSS");
            }
        }

        private void ShowPageSetup()
        {
            var dialog = new PrintDialog();
            dialog.PrintTicket.PageOrientation = Link.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
            if (dialog.ShowDialog() == true)
            {
                Link.Landscape = dialog.PrintTicket.PageOrientation == PageOrientation.Landscape;
                Link.CreateDocument(false);
            }
        }
    }
}
