/*
 * Code-behind for editing a site group through two lists: all sites, and the sites included in the
 * group. A site joins the group by double-click. It leaves by double-click, or by a drop onto the
 * all-sites list that the all-sites drag manager does not own. Both paths edit the included list's
 * ItemsSource, which must be an ObservableCollection<SiteViewModel>, or the casts yield null.
 * Prism keeps this instance alive and reuses it for every navigation request.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;
using Talrarel.KorDss.Wpf.Utilities;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Wpf.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.Sites
{
    /// <summary>
    /// Interaction logic for SiteGroupModificationView.xaml
    /// </summary>
    public partial class SiteGroupModificationView : UserControl, IRegionMemberLifetime, INavigationAware
    {
        /// <summary>
        /// Kept in fields so the drop handler can ask the all-sites manager whether its own drag is
        /// underway.
        /// </summary>
        readonly ListViewDragDropManager<SiteViewModel> _includedSitesDragMgr;
        readonly ListViewDragDropManager<SiteViewModel> _allSitesDragMgr;

        public SiteGroupModificationView(
            SiteGroupModificationViewModel siteGroupModificationViewModel)
        {
            InitializeComponent();
            DataContext = siteGroupModificationViewModel;
            _includedSitesDragMgr = new ListViewDragDropManager<SiteViewModel>(IncludedSitesAvailable) {ListView = IncludedSitesAvailable};
            _allSitesDragMgr = new ListViewDragDropManager<SiteViewModel>(AllSitesAvailable) { ListView = AllSitesAvailable };
            // Both lists share one drop handler, which tells them apart by sender.
            AllSitesAvailable.Drop += OnListViewDrop;
            IncludedSitesAvailable.Drop += OnListViewDrop;
        }

        private void OnListViewDrop(object sender, DragEventArgs e)
        {
            var site = e.Data.GetData(typeof(SiteViewModel)) as SiteViewModel;
            // Drops onto the included list are not handled here.
            if (sender == IncludedSitesAvailable)
                return;

            // While the all-sites manager reports a drag in progress, nothing changes. Otherwise
            // the dropped site is removed from the included collection, and Remove leaves it
            // unchanged if the site is null or absent.
            if (_allSitesDragMgr.IsDragInProgress)
                return;

            (IncludedSitesAvailable.ItemsSource as ObservableCollection<SiteViewModel>).Remove(site);
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance for navigation requests to this view
        /// instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public bool KeepAlive
        {
            get { return true; }
        }

        /// <summary>
        /// The Contains check keeps duplicates out of the included list when the same site is
        /// double-clicked again.
        /// </summary>
        private void AllSitesAvailable_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var site = AllSitesAvailable.Items.CurrentItem as SiteViewModel;
            var includedSites = IncludedSitesAvailable.ItemsSource as ObservableCollection<SiteViewModel>;
            if (!includedSites.Contains(site))
                includedSites.Add(site);
        }

        /// <summary>
        /// If the current item is null or not in the collection, Remove leaves the collection
        /// unchanged.
        /// </summary>
        private void IncludedSitesAvailable_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var site = IncludedSitesAvailable.Items.CurrentItem as SiteViewModel;
            var includedSites = IncludedSitesAvailable.ItemsSource as ObservableCollection<SiteViewModel>;
            includedSites.Remove(site);
        }
    }
}
