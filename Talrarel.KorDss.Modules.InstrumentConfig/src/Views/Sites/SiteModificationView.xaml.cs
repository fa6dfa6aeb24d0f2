/*
 * Code-behind for the site editing view. It licenses the GPSMap control, hands the control to the
 * view model, then sets the view model as the data context.
 */
using System.Windows.Controls;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.Sites
{
    public partial class SiteModificationView : UserControl
    {
        public SiteModificationView(SiteModificationViewModel siteModificationViewModel, ILicenseFeatureSetManager licenseFeatureSetProivider)
        {
            // Must run first, because GPSMap exists only after the XAML has been loaded.
            InitializeComponent();
            GPSMap.SetLicenseProvider(licenseFeatureSetProivider);
            siteModificationViewModel.SetMapProvider(GPSMap);
            // Set last, so bindings see a view model that already holds the map.
            DataContext = siteModificationViewModel;
        }
    }
}
