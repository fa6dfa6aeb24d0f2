using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Home.ViewModels;

namespace Talrarel.KorDss.Modules.Home.Views
{
    public partial class HomeScreenRibbonTabView : Fluent.RibbonTabItem, IRegionMemberLifetime
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenRibbonTabView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public HomeScreenRibbonTabView(HomeScreenRibbonTabViewModel viewModel)
        {
            InitializeComponent();
            // The view model is handed in by the container, so the bindings use whatever instance
            // it supplies.
            DataContext = viewModel;
        }

        public bool KeepAlive
        {
            // Always true, so Prism keeps this tab in its region when it is deactivated and does
            // not recreate it.
            get { return true; }
        }
        
    }
}
