using System;
using System.Windows.Controls;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views
{
    /// <summary>
    /// Print preview of one instrument template.
    /// </summary>
    public partial class InstrumentConfigPrintPreview : UserControl
    {
        /// <summary>
        /// Creates the named PrintPreview element that the members below forward to.
        /// </summary>
        public InstrumentConfigPrintPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the template to display and print.
        /// </summary>
        public InstrumentConfigViewModel InstrumentConfigSource { set { PrintPreview.ItemsSource = new[] { value }; } }

        /// <summary>
        /// Raised when the close button is clicked in the header.
        /// </summary>
        public event Action OnClose
        {
            add { PrintPreview.OnClose += value; }
            remove { PrintPreview.OnClose -= value; }
        }
    }
}
