using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Talrarel.KorDss.Common.Controls;
using Talrarel.KorDss.Modules.Glp.ViewModels.Printing;

namespace Talrarel.KorDss.Modules.Glp.Views
{
    /// <summary>
    /// Interaction logic for GlpReportPreview.xaml
    /// </summary>
    public partial class GlpReportPreview : UserControl
    {
        #region Constructor

        /// <summary>
        /// Constructor for <see cref="GlpReportPreview"/>.
        /// </summary>
        public GlpReportPreview()
        {
            // Creates the named PrintPreview element from the XAML; GlpRecordsSource and OnClose
            // forward to it, so neither may be used before this call.
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Properties

        ///<summary>
        /// Sets the source for the GLP records to display and print.
        ///</summary>
        public IEnumerable<GlpRecordViewModel> GlpRecordsSource { set { PrintPreview.ItemsSource = value; } }
       
        #endregion Public Properties

        #region Public Events

        ///<summary>
        /// Event raised when the OK button is clicked in the header.
        ///</summary>
        public event Action OnClose
        {
            // Handlers are attached to the inner PrintPreview, not stored here, so removing one
            // must pass the same delegate instance to reach it.
            add { PrintPreview.OnClose += value; }
            remove { PrintPreview.OnClose -= value; }
        }

        #endregion Public Events
    }
}
