/*
 * Shows an error text through a FriendlyErrorReportingViewModel built from the given string; the
 * OK handler closes the window.
 */
using System.Windows;
using Talrarel.KorDss.Shell.ViewModels;

namespace Talrarel.KorDss.Shell.Views
{
    public partial class FriendlyErrorWindow : Window
    {
        public FriendlyErrorWindow(string errorString)
        {
            InitializeComponent();
            DataContext = new FriendlyErrorReportingViewModel(errorString);
        }

        private void OnOkClicked(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
