/*
 * Code-behind for the GLP data selection view. It exposes its view model as an application
 * resource and stops the end date from being set before the start date.
 */
namespace Talrarel.KorDss.Modules.Glp.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Talrarel.KorDss.Modules.Glp.ViewModels;

    /// <summary>
    /// Interaction logic for SelectGlpDataView.xaml
    /// </summary>
    public partial class SelectGlpDataView
    {
        public SelectGlpDataView(SelectGlpDataViewModel dataContext)
        {
            this.DataContext = dataContext;
            if (Application.Current != null)
            {
                // This is stored before InitializeComponent, so XAML that looks up this resource
                // key while loading finds the view model. The step is skipped when there is no
                // current Application.
                Application.Current.Resources["DATA_selectGlpDataViewModel"] = this.DataContext;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Old blackouts are cleared, and an end date earlier than the new start is reset. Every
        /// date up to the day before the start is then blacked out. For example, a start on the
        /// 10th blocks all end dates through the 9th.
        /// </summary>
        private void StartDateRangeSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            EndDateRange.BlackoutDates.Clear();
            if (StartDateRange.SelectedDate != null)
            {
                if (EndDateRange.SelectedDate < StartDateRange.SelectedDate)
                {
                    EndDateRange.SelectedDate = null;
                }
                EndDateRange.BlackoutDates.Add(new CalendarDateRange(DateTime.MinValue, StartDateRange.SelectedDate.Value.AddDays(-1)));
            }
        }
    }
}
