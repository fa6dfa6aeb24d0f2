// Stand-in for DevExpress.Xpf.Printing.PrintableControlLink: lays out the printed pages of one
// printable control with its page header and footer, as a WPF fixed document.
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// Prints one printable control, each page framed by the page header and footer templates.
    /// </summary>
    public class PrintableControlLink
    {
        private const double PageShortSide = 8.5 * 96;
        private const double PageLongSide = 11 * 96;

        /// <summary>
        /// A link for the control, with default margins and portrait pages.
        /// </summary>
        public PrintableControlLink(IPrintableControl printableControl)
        {
            PrintableControl = printableControl;
            Margins = new Margins();
        }

        /// <summary>
        /// The control printed.
        /// </summary>
        public IPrintableControl PrintableControl { get; private set; }

        /// <summary>
        /// Page margins, in hundredths of an inch.
        /// </summary>
        public Margins Margins { get; set; }

        /// <summary>
        /// Shown at the top of each page.
        /// </summary>
        public DataTemplate PageHeaderTemplate { get; set; }

        /// <summary>
        /// Shown at the bottom of each page.
        /// </summary>
        public DataTemplate PageFooterTemplate { get; set; }

        /// <summary>
        /// Whether pages are laid out landscape; read by CreateDocument.
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// The document made by the last CreateDocument, or null before it.
        /// </summary>
        public FixedDocument Document { get; private set; }

        /// <summary>
        /// Lays out the pages with the current margins, templates and orientation. Pages are
        /// always laid out at once, whatever buildPagesInBackground says.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            var page = new FixedPage
            {
                Width = Landscape ? PageLongSide : PageShortSide,
                Height = Landscape ? PageShortSide : PageLongSide
            };

            var frame = new DockPanel
            {
                Width = page.Width,
                Height = page.Height,
                Margin = new Thickness(Margins.Left * 0.96, Margins.Top * 0.96, Margins.Right * 0.96, Margins.Bottom * 0.96)
            };
            var header = new ContentControl { ContentTemplate = PageHeaderTemplate };
            var footer = new ContentControl { ContentTemplate = PageFooterTemplate };
            DockPanel.SetDock(header, Dock.Top);
            DockPanel.SetDock(footer, Dock.Bottom);
            frame.Children.Add(header);
            frame.Children.Add(footer);
            page.Children.Add(frame);

            var content = new PageContent();
            ((System.Windows.Markup.IAddChild)content).AddChild(page);

            var document = new FixedDocument();
            document.Pages.Add(content);
            Document = document;
        }
    }
}
