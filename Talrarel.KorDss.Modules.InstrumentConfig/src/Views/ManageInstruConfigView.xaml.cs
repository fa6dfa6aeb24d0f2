/*
 * Code-behind for the instrument configuration management view, whose constructor binds the
 * supplied view model. Double-clicks on the configuration list forward to the view model's
 * ApplyDataSelectionWindowDialog command. The start date picker limits the end date picker so that
 * no end date earlier than the start can be chosen.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views
{
    /// <summary>
    /// Interaction logic for ManageInstruConfigView.xaml
    /// </summary>
    public partial class ManageInstruConfigView : UserControl, IRegionMemberLifetime
    {
        #region :: ctor ::

        public ManageInstruConfigView(
            ManageInstruConfigViewModel manageInstruConfigViewModel)
        {
            InitializeComponent();
            DataContext = manageInstruConfigViewModel;
        }

        #endregion

        public bool KeepAlive
        {
            get { return true; }
        }

        /// <summary>
        /// Assumes DataContext is still the ManageInstruConfigViewModel set in the constructor, and
        /// runs the command with a null parameter.
        /// </summary>
        private void ConfigurationListView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((ManageInstruConfigViewModel)DataContext).ApplyDataSelectionWindowDialog.Execute(null);
        }

        /// <summary>
        /// Old blackouts are cleared first, so clearing the start date lifts every limit on the end
        /// date. Example: with start on day 10 and end on day 5, the end is cleared and every date
        /// from DateTime.MinValue through day 9 is blacked out.
        /// </summary>
        private void StartDateRangeSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            EndDateRange.BlackoutDates.Clear();
            if(StartDateRange.SelectedDate != null)
            {
                // The end date must be cleared before the blackout is added, because WPF throws
                // when a blackout range covers the selected date.
                if(EndDateRange.SelectedDate != null && EndDateRange.SelectedDate.Value.Date < StartDateRange.SelectedDate.Value.Date)
                    EndDateRange.SelectedDate = null;
                EndDateRange.BlackoutDates.Add(new CalendarDateRange(default(DateTime), StartDateRange.SelectedDate.Value.AddDays(-1)));
            }
        }
    }
}
