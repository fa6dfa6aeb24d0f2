using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Home.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// The view model functionality for the Home module's main ribbon interface
    /// </summary>
    public sealed class HomeScreenRibbonTabViewModel : NotifyPropertyChangedBase, INavigationAware, IHomeScreenRibbonTabViewModel
    {
        #region DataMembers

	    /// <summary>
	    /// Injected once through the constructor and used by every command handler below; no
	    /// handler checks it for null.
	    /// </summary>
	    private readonly IHomeModuleNavigatorService _navigatorService;
        /// <summary>
        /// Starts true, so the ribbon tab is enabled until something sets it false.
        /// </summary>
        private bool _homeScreenRibbonEnabled = true;
        #endregion
        #region Properites

        /// <summary>
        /// Gets or sets a value indicating whether this instance is home screen ribbon enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is home screen ribbon enabled; otherwise, <c>false</c>.</value>
        public bool HomeScreenRibbonEnabled
        {
            get { return _homeScreenRibbonEnabled;}
            // Raises the change notification on every assignment, even when the value is the same,
            // so bindings refresh each time.
            set { _homeScreenRibbonEnabled = value; RaisePropertyChangedEvent(() => HomeScreenRibbonEnabled); }
        }

        #region Command Objects

        /// <summary>Gets the Configure Instrument command.</summary>
        public ICommand NavConfigureInstrumentCmd
        {
            // Each read of a command property builds a new BasicCommands instance, so a binding
            // that reads it twice gets two distinct objects. The can-execute delegate always
            // returns true, so the ribbon button is never disabled by the command itself.
            get { return new BasicCommands(NavConfigureInstrumentCmdExecute, () => true); }
        }

        /// <summary>Gets the View GLP data command.</summary>
        public ICommand NavViewGLPDataCmd
        {
            // Always executable; enabling the whole tab depends on HomeScreenRibbonEnabled
            // instead.
            get { return new BasicCommands(NavViewGLPDataCmdExecute, () => true); }
        }

        /// <summary>Gets the View Live Data command.</summary>
        public ICommand NavViewLiveDataCmd
        {
            // Live data goes through the navigator, which selects the view data ribbon item before
            // the live data view.
            get { return new BasicCommands(NavViewLiveDataCmdExecute, () => true); }
        }

        /// <summary>Gets the View Static Data command.</summary>
        public ICommand NavViewStaticDataCmd
        {
            // Static data shares the view data ribbon item with live data; only the second message
            // differs.
            get { return new BasicCommands(NavViewStaticDataCmdExecute, () => true); }
        }

        /// <summary>Gets the Create New Sites command.</summary>
        public ICommand NavCreateNewSitesCmd
        {
            // Creating sites selects the configure instrument ribbon item first, as the navigator
            // shows.
            get { return new BasicCommands(NavCreateNewSitesCmdExecute, () => true); }
        }

        /// <summary>Gets the Manage Sites command.</summary>
        public ICommand NavManageSitesCmd
        {
            // Manage sites also lands under the configure instrument ribbon item.
            get { return new BasicCommands(NavManageSitesCmdExecute, () => true); }
        }

        /// <summary>Gets the Get Help command.</summary>
        public ICommand GetHelpCmd
        {
            // Help opens the user manual through a launcher rather than a messenger navigation.
            get { return new BasicCommands(GetHelpCmdExecute, () => true); }
        }

        /// <summary>Gets the Online Support command.</summary>
        public ICommand ViewOnlineSupportCmd
        {
			// Online support starts an external process instead of navigating inside the app.
			get { return new BasicCommands(ViewOnlineSupportCmdExecute, () => true); }
        }

        #endregion

        #endregion
        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenRibbonTabViewModel"/> class.
        /// </summary>
        /// <param name="navigatorService">The navigator service to use for this viewmodel.</param>
        public HomeScreenRibbonTabViewModel(IHomeModuleNavigatorService navigatorService)
        {
            // The same navigator service contract is shared with HomeViewModel, so ribbon and home
            // buttons reach identical destinations.
            _navigatorService = navigatorService;
        }
        #endregion
        #region Other Methods

        /// <summary>
        /// Determines whether the specified navigation context is navigation target.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>
        ///     <c>true</c> if the specified navigation context is navigation target; otherwise, <c>false</c>.
        /// </returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so Prism reuses this instance for any navigation request to this view
            // instead of creating a new one.
            return true;
        }

        /// <summary>
        /// Called when [navigated from] [the specified navigation context].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            
        }

        /// <summary>
        /// Called when [navigated to] [the specified navigation context].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
			
        }

		#endregion

		#region Command Handlers

		/// <summary>Navigates the create new sites unique cmd execute.</summary>
		private void NavCreateNewSitesCmdExecute()
		{
			// The handlers only forward to the navigator; any ordering of messages is kept there.
			_navigatorService.GoToCreateNewSites();
		}

		/// <summary>Navigates the manage sites command execute method.</summary>
		private void NavManageSitesCmdExecute()
		{
			_navigatorService.GoToManageSites();
		}

		/// <summary>Gets the help unique command execute method.</summary>
		private void GetHelpCmdExecute()
		{
			_navigatorService.GoToHelp();
		}

		/// <summary>Views the online support unique command execute method.</summary>
		private void ViewOnlineSupportCmdExecute()
		{
			_navigatorService.GoToOnlineSupport();
		}

		/// <summary>Navigates the configure instrument unique cmd execute.</summary>
		private void NavConfigureInstrumentCmdExecute()
		{
			_navigatorService.GoToConfigureInstrument();
		}

		/// <summary>Navigates the view GLP data unique cmd execute.</summary>
		private void NavViewGLPDataCmdExecute()
		{
			_navigatorService.GoToViewGlpData();
		}

		/// <summary>Navigates the view live data unique cmd execute.</summary>
		private void NavViewLiveDataCmdExecute()
		{
			_navigatorService.GoToViewLiveData();
		}

		/// <summary>Navigates the view static data unique cmd execute.</summary>
		private void NavViewStaticDataCmdExecute()
		{
			_navigatorService.GoToViewStaticData();
		}
		#endregion
    }
}
