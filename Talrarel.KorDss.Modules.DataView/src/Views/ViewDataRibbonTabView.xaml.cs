/*
 * Code-behind for the view-data ribbon tab: it sets the injected ViewDataRibbonTabViewModel as
 * data context. KeepAlive returns true, asking Prism to keep it in its region when deactivated.
 */
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Views
{
    /// <summary>
    ///     Interaction logic for viewDataRibbonTabView.xaml
    /// </summary>
    public partial class ViewDataRibbonTab : IRegionMemberLifetime
    {
        public ViewDataRibbonTab(ViewDataRibbonTabViewModel ribbonViewModel)
        {
            InitializeComponent();
            DataContext = ribbonViewModel;
        }

        public bool KeepAlive
        {
            get { return true; }
        }
    }
}
