using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using NHibernate.Util;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Talrarel.KorDss.Wpf.Utilities;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

namespace Talrarel.KorDss.Modules.DataView.Views
{
    /// <summary>
    /// Interaction logic for SelectSiteView.xaml
    /// </summary>
    public partial class SelectSiteView
    {
        #region Constructor...
        /// <summary>
        /// Constructs a new <see cref="SelectSiteView"/> instance.
        /// This is the constructor that is called by the NavigationService when we are navigating to this workspace
        /// using PRISM.
        /// </summary>
        public SelectSiteView(ISelectSiteViewModel selectSiteViewModel, ILicenseFeatureSetManager licenseFeatureSetProivider)
        {
            InitializeComponent();

            // The map needs the license provider before the view model receives it, so set it
            // first.
            GPSMap.SetLicenseProvider(licenseFeatureSetProivider);
            selectSiteViewModel.SetMapProvider(GPSMap);

            DataContext = selectSiteViewModel;
        }
        #endregion

        #region AddItObehavior...
        private void DashLV_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Deselection raises this event with no added items; the current site keeps its value
            // then.
            if (e.AddedItems.Count > 0)
            {
                // CurrentSite is set through the type, so the choice is shared by every
                // SelectSiteViewModel rather than this instance alone.
                SelectSiteViewModel.CurrentSite = ((SiteViewModel)e.AddedItems.First()).Model;
            }
            // Scrolls even when the selection came from the view model, keeping the chosen site
            // visible in the list.
            DashLV.ScrollIntoView(DashLV.SelectedItem);
        }
        #endregion
    }
}
