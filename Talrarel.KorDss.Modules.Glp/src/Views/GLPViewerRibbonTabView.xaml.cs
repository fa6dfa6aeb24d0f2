using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Glp.ViewModels;

namespace Talrarel.KorDss.Modules.Glp.Views
{
    /// <summary>
    /// The GLP viewer's ribbon tab; the shell finds it by its name, Glpviewer.
    /// </summary>
    public partial class GLPViewerRibbonTabView : Fluent.RibbonTabItem, IRegionMemberLifetime
    {
        /// <summary>
        /// Binds to the ribbon view model the message handler also updates.
        /// </summary>
        public GLPViewerRibbonTabView(IGLPViewerRibbonTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// The tab stays in its region while another tab is shown.
        /// </summary>
        public bool KeepAlive
        {
            get { return true; }
        }
    }
}
