using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Home.ViewModels;

namespace Talrarel.KorDss.Modules.Home.Views
{
    /// <summary>
    /// Interaction logic for HomeView.xaml
    /// </summary>
    public partial class HomeView : UserControl, IRegionMemberLifetime
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="HomeView"/> class.
		/// </summary>
		/// <param name="homeViewModel">The home view model.</param>
        public HomeView(HomeViewModel homeViewModel)
        {
            InitializeComponent();
            // The size handler casts DataContext to HomeViewModel, so it relies on this assignment
            // staying in place.
            DataContext = homeViewModel;
        }

        public bool KeepAlive
        {
            // Always true, so the view and its view model survive navigation away and keep their
            // button sizing.
            get { return true; }
        }

        /// <summary>
        /// Handles the SizeChanged event of the HomeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Instance containing the event data.</param>
        public void HomeView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((HomeViewModel) DataContext).RefreshButtonSize(ActualHeight, ActualWidth);
        }
    }
}
