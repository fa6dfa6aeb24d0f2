/*
 * Code-behind for the static-data view. The constructor gives the GPS map the license provider,
 * hands the map to the view model, then makes the view model the data context. As a Prism region
 * member it is kept alive and accepts every navigation. On arrival it registers for the
 * grid-navigation message and selects the graph tab, and on leaving it unregisters. That message
 * selects the measurement grid tab, and tab changes collapse or restore the dashboard grid's size.
 */
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Views
{
    /// <summary>
    /// Interaction logic for StaticDataView.xaml
    /// </summary>
    public sealed partial class StaticDataView : INavigationAware, IRegionMemberLifetime
    {
        private readonly IMessenger _messenger;

        public StaticDataView(IStaticDataViewModel staticDataViewModel, IMessenger messenger, ILicenseFeatureSetManager licenseFeatureSetProivider)
        {
            _messenger = messenger;
            // InitializeComponent must run before GPSMap is touched, because it creates and
            // assigns the named elements from the XAML.
            InitializeComponent();

            GPSMap.SetLicenseProvider(licenseFeatureSetProivider);
            staticDataViewModel.SetMapProvider(GPSMap);
            DataContext = staticDataViewModel;
        }

        public void RegisterMessage()
        {
            _messenger.Register<NavigateToMeasurementDataGridMessage>(this, HandleNavigateToMeasurementDataGridMessage);
        }

        public void UnRegisterMessage()
        {
            // MvvmLight's Unregister(recipient) drops every registration this view holds, not only
            // the grid-navigation one.
            _messenger.Unregister(this);
        }

        private void HandleNavigateToMeasurementDataGridMessage(NavigateToMeasurementDataGridMessage obj)
        {
            MeasurementDataGrid.IsSelected = true;
        }

        public bool KeepAlive
        {
            get { return true; }
        }

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            UnRegisterMessage();
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            RegisterMessage();
            Graph.IsSelected = true;
        }

        private void Selector_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MeasurementDataGrid.IsSelected)
            {
                // NaN means automatic sizing in WPF, so the grid sizes to its content again; the
                // else branch uses 0 to collapse it while other tabs are shown.
                DashboardDataGrid.Height = DashboardDataGrid.Width = double.NaN;
            }
            else
            {
                DashboardDataGrid.Height = DashboardDataGrid.Width = 0;
            }
        }
    }
}
