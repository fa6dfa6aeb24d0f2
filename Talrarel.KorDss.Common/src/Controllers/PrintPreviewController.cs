/*
 * Builds a DevExpress document preview for a printable control and ties it to the host's load and
 * unload. On load, the current application theme is saved and a fixed print theme is applied. A
 * link is then built from the control, the header and footer templates and the Landscape flag, and
 * wrapped in a new preview. On unload, the saved theme is restored, the event handlers are
 * detached and the preview is cleared. Page setup and printing go through the preview model's
 * commands, so a preview must exist first.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Printing;
using Talrarel.KorDss.Common.Utilities;
using System.Windows;

namespace Talrarel.KorDss.Common.Controllers
{
    public class PrintPreviewController : NotifyPropertyChangedBase
    {
        #region Constants and Fields

        private const string PrintPreviewTheme = "Office2013LightGray";

        private readonly IPrintableControl _printableControl;

        private DataTemplate _pageHeaderTemplate;

        private DataTemplate _pageFooterTemplate;

        private DocumentPreview _printPreview;

        private string _originalTheme = "";

        /// <summary>
        /// _originalTheme keeps the theme active before the first load, and this flag stops a
        /// second load without an unload from overwriting it with the print theme.
        /// </summary>
        private bool _themeCached;

        private bool _landscape;

        #endregion

        #region Constructors and Destructors

        public PrintPreviewController(IPrintableControl printableControl, DataTemplate pageHeaderTemplate, DataTemplate pageFooterTemplate)
        {
            _printableControl = printableControl;
            _pageHeaderTemplate = pageHeaderTemplate;
            _pageFooterTemplate = pageFooterTemplate;
        }

        /// <summary>
        /// The templates stay null here until SetHeaderTemplate or SetFooterTemplate is called.
        /// </summary>
        internal PrintPreviewController(IPrintableControl printableControl)
        {
            _printableControl = printableControl;
        }

        #endregion

        #region Public Properties

        public DocumentPreview PrintPreview
        {
            get
            {
                return _printPreview;
            }

            private set
            {
                // Assigning the same instance raises no change notification.
                if (ReferenceEquals(_printPreview, value))
                {
                    return;
                }

                _printPreview = value;
                RaisePropertyChangedEvent(() => PrintPreview);
            }
        }

        /// <summary>
        /// This is read only when a preview is built, so a change shows on the next OnControlLoaded
        /// or template change.
        /// </summary>
        public bool Landscape
        {
            get
            {
                return _landscape;
            }

            set
            {
                _landscape = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The theme must be cached before the print theme is applied, or the print theme would be
        /// saved as the original.
        /// </summary>
        public void OnControlLoaded()
        {
            CacheExistingTheme();
            ApplyPrintPreviewTheme();
            ShowPrintPreview();
        }

        public void OnControlUnloaded()
        {
            RestoreCachedTheme();
            // Handlers are detached before the reference is cleared, because UnregisterHandhlers
            // reaches them through PrintPreview.
            if (PrintPreview != null)
            {
                UnregisterHandhlers();
            }
            PrintPreview = null;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public void ShowPageSetup(Window parent)
        {
            // PrintPreview is null before OnControlLoaded and after OnControlUnloaded, so calling
            // this method then throws.
            PrintPreview.Model.PageSetupCommand.Execute(parent);
        }

        public void Print()
        {
            PrintPreview.Model.PrintCommand.Execute(null);
        }
     

        #endregion

        #region Methods
        

        private void CacheExistingTheme()
        {
            if (_themeCached)
            {
                return;
            }

            _originalTheme = ThemeManager.ActualApplicationThemeName;
            _themeCached = true;
        }

        private static void ApplyPrintPreviewTheme()
        {
            ThemeManager.ApplicationThemeName = PrintPreviewTheme;
        }

        private void ShowPrintPreview()
        {
            var link = CreatePrintableControlLink();

            var printPreview = CreatePrintPreview(link);

            // At this point PrintPreview still refers to the old preview, so its handlers are
            // detached before it is replaced.
            if (PrintPreview != null)
            {
                UnregisterHandhlers();
            }

            PrintPreview = printPreview;
        }

        private PrintableControlLink CreatePrintableControlLink()
        {
            var link = new PrintableControlLink(_printableControl);

            // Sets all four page margins to 30.
            link.Margins.Top = link.Margins.Left = link.Margins.Right = link.Margins.Bottom = 30;

            link.PageHeaderTemplate = _pageHeaderTemplate;
            link.PageFooterTemplate = _pageFooterTemplate;

            return link;
        }

        private DocumentPreview CreatePrintPreview(PrintableControlLink link)
        {
            var previewModel = new LinkPreviewModel(link);

            // Orientation is copied from Landscape before the document is created, so the pages
            // are laid out with it.
            previewModel.Link.Landscape = Landscape;

            var preview = new DocumentPreview
            {
                Model = previewModel
            };

            link.CreateDocument(false);

            preview.Loaded += OnPrintPreviewLoaded;

            return preview;
        }

        private void OnPrintPreviewLoaded(object sender, RoutedEventArgs e)
        {
            // The bar manager is reached only once the preview has loaded, so its Loaded handler
            // is attached from here.
            PrintPreview.BarManager.Loaded += OnBarManagerLoaded;
        }

        private void OnBarManagerLoaded(object sender, RoutedEventArgs e)
        {
            HideMainToolbar();
        }

        private void HideMainToolbar()
        {
            // Hides the first bar of the bar manager; First throws if there are no bars.
            PrintPreview.BarManager.Bars.First().Visible = false;
        }

        

        private void UnregisterHandhlers()
        {
            PrintPreview.Loaded -= OnPrintPreviewLoaded;

            if (PrintPreview.BarManager != null)
            {
                PrintPreview.BarManager.Loaded -= OnBarManagerLoaded;
            }
        }

        private void RestoreCachedTheme()
        {
            // Clearing the flag lets the next load cache the theme again.
            ThemeManager.ApplicationThemeName = _originalTheme;
            _themeCached = false;
        }

        internal void SetHeaderTemplate(DataTemplate template)
        {
            // Rebuilds the preview at once with the new template, even if the control has not
            // loaded yet.
            _pageHeaderTemplate = template;
            ShowPrintPreview();
        }

        internal void SetFooterTemplate(DataTemplate template)
        {
            _pageFooterTemplate = template;
            ShowPrintPreview();
        }

        #endregion
    }
}
