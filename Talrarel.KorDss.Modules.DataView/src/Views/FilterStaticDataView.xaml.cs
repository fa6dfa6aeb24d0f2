/*
 * Keeps a filter view's end-date picker from offering days before the chosen start date, and links
 * the view model to the map. The constructor registers the view model as an application resource
 * before the markup loads, then gives the map a license provider and hands it to the view model.
 */
using System;
using System.Windows.Controls;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Application = System.Windows.Application;

namespace Talrarel.KorDss.Modules.DataView.Views
{
    public partial class FilterStaticDataView
    {
        #region Constructor...
        public FilterStaticDataView(IFilterStaticDataViewModel filterStaticDataViewModel, ILicenseFeatureSetManager licenseFeatureSetProivider)
        {
            DataContext = filterStaticDataViewModel;
            // Stored before InitializeComponent, so the resource already exists while the XAML
            // loads.
            Application.Current.Resources["DATA_filterStaticDataViewModel"] = DataContext;
            InitializeComponent();

            GPSMap.SetLicenseProvider(licenseFeatureSetProivider);
            filterStaticDataViewModel.SetMapProvider(GPSMap);
        } 
        #endregion

        #region Events...
        private void StartDateRangeSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Cleared on every change, so a cleared start date leaves all end dates open again.
            EndDateRange.BlackoutDates.Clear();

            if (StartDateRange.SelectedDate != null)
            {
                // An end date earlier than the new start is dropped, so it never sits inside the
                // blacked-out range.
                if (EndDateRange.SelectedDate != null && EndDateRange.SelectedDate < StartDateRange.SelectedDate)
                    EndDateRange.SelectedDate = null;
                // A start of day D blacks out every day through D minus one, so the end may equal
                // the start.
                EndDateRange.BlackoutDates.Add(
                    new CalendarDateRange(DateTime.MinValue,
                                          ((DateTime) StartDateRange.SelectedDate).AddDays(-1)));
            }
        } 
        #endregion
    }
}
