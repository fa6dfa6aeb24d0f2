using System.Windows;
using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Home.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// The workhorse functionality for the Home module
    /// </summary>
    public class HomeViewModel : NotifyPropertyChangedBase, INavigationAware, IHomeViewModel
    {
        #region DataMembers
        private Visibility _homeScreenButtonVis;
        private double _homeScreenButtonWidthHeight;
        /// <summary>
        /// Shared with the ribbon tab view model; both call the same navigator methods for the same
        /// actions.
        /// </summary>
        private readonly IHomeModuleNavigatorService _navigatorService;
        #endregion
        #region Properites

        #region Command Objects

        /// <summary>Gets the Instrument Configuration command.</summary>
        public ICommand NavigateToConfigureInstrumentCommand
        {
            get { return new BasicCommands(NavigateToInstrumentConfiguration, () => true); }
        }

        /// <summary>Gets the View GLP Data command.</summary>
        public ICommand NavigateToViewGlpDataCommand
        {
            get { return new BasicCommands(NavigateToViewGlpData, () => true); }
        }

        /// <summary>Gets the View Live Data command.</summary>
        public ICommand NavigateToViewLiveDataCommand
        {
            get { return new BasicCommands(NavigateToViewLiveData, () => true); }
        }

        /// <summary>Gets the View Static data command.</summary>
        public ICommand NavigateToViewStaticDataCommand
        {
            get { return new BasicCommands(NavigateToViewStaticData, () => true); }
        }

        /// <summary>Gets the Create New Sites command.</summary>
        public ICommand NavigateToCreateNewSitesCommand
        {
            get { return new BasicCommands(NavigateToCreateNewSites, () => true); }
        }

        /// <summary>Gets the Manage Sites command.</summary>
        public ICommand NavigateToManageSitesCommand
        {
            get { return new BasicCommands(NavigateToManageSites, () => true); }
        }

        /// <summary>Gets the Help command.</summary>
        public ICommand OpenHelpCommand
        {
            get { return new BasicCommands(OpenHelp, () => true); }
        }

        /// <summary>Gets the Online Support command .</summary>
        public ICommand ViewOnlineSupportCommand
        {
            get { return new BasicCommands(OpenOnlineSupport, () => true); }
        }
        #endregion

        /// <summary>
        /// Set only in the constructor; the private setter keeps the panel fixed for the life of
        /// this view model.
        /// </summary>
        public IAttachedHandheldsPanelViewModel AttachedHandheldsPanel { get; private set; }
        #endregion
        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeViewModel" /> class.
        /// </summary>
        /// <param name="navigatorService">The navigator service to use for this viewmodel.</param>
        /// <param name="attachedHandheldsPanel">The attached handhelds panel view model.</param>
        public HomeViewModel(IHomeModuleNavigatorService navigatorService, IAttachedHandheldsPanelViewModel attachedHandheldsPanel)
        {
            AttachedHandheldsPanel = attachedHandheldsPanel;
            _navigatorService = navigatorService;

            // Default size until our first resize event
            RefreshButtonSize(1024, 1200);
        }
        #endregion
        #region Other Methods
        /// <summary>
        /// Gets the <see cref="HomeScreenButtonWidthHeight"/>.
        /// </summary>
        public double HomeScreenButtonWidthHeight
        {
            get { return _homeScreenButtonWidthHeight; }
            // Private setter: only RefreshButtonSize changes the size, and each change notifies
            // the view.
            private set { _homeScreenButtonWidthHeight = value; RaisePropertyChangedEvent(() => HomeScreenButtonWidthHeight); }
        }
        /// <summary>
        /// Gets the <see cref="HomeScreenButtonVis"/>.
        /// </summary>
        public Visibility HomeScreenButtonVis
        {
            get { return _homeScreenButtonVis; }
            // Collapsed rather than Hidden, so hidden buttons give up their layout space.
            private set {_homeScreenButtonVis = value; RaisePropertyChangedEvent(() => HomeScreenButtonVis); }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so Prism reuses this instance on every navigation to the home view.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        #endregion
        #region Command Handlers

        /// <summary>Executes the open online support unique command.</summary>
        private void OpenOnlineSupport()
        {
            _navigatorService.GoToOnlineSupport();
        }

        /// <summary>Executes the create new sites unique cmd.</summary>
        private void NavigateToCreateNewSites()
        {
            _navigatorService.GoToCreateNewSites();
        }

        /// <summary>Executes the manage sites unique cmd.</summary>
        private void NavigateToManageSites()
        {
            _navigatorService.GoToManageSites();
        }

        /// <summary>Executes the help unique command.</summary>
        private void OpenHelp()
        {
            _navigatorService.GoToHelp();
        }

        /// <summary>Executes the navigate to instrument configuration command.</summary>
        private void NavigateToInstrumentConfiguration()
        {
            _navigatorService.GoToConfigureInstrument();
        }

        /// <summary>Executes the navigate to view GLP data command.</summary>
        private void NavigateToViewGlpData()
        {
            _navigatorService.GoToViewGlpData();
        }

        /// <summary>Executes the navigate to view live data command.</summary>
        private void NavigateToViewLiveData()
        {
            _navigatorService.GoToViewLiveData();
        }

        /// <summary>Executes the navigate to view static data command.</summary>
        private void NavigateToViewStaticData()
        {
            _navigatorService.GoToViewStaticData();
        }
		#endregion

		/// <summary>
		/// Called with the view's ActualHeight and ActualWidth on every SizeChanged. Width at or
		/// below 1090 collapses the buttons; otherwise they show. For example, a width of 1000
		/// collapses them and 1100 shows them.
		/// </summary>
		public void RefreshButtonSize(double actualHeight, double actualWidth)
		{
			// NOTE: these resolutions are based off the 14:9 aspect ratio.  If this were to change, this logic would need to be touched
			// NOTE: also due part of this that hides everything, but a small icon, can total mess up the layout, as there 
			// NOTE: isn't a lot of space to work with
			if (actualWidth <= 1090)
				HomeScreenButtonVis = Visibility.Collapsed;
			else
				HomeScreenButtonVis = Visibility.Visible;

			//the larger size should be 64x64, the smaller is 38x38
			HomeScreenButtonWidthHeight = (actualWidth <= 1220) ? 38 : 64;
			// The height test is the last assignment, so it sets the final size: a height of 600
			// gives 38, a height of 700 gives 64.
			HomeScreenButtonWidthHeight = (actualHeight <= 668) ? 38 : 64;
		}
    }
}
