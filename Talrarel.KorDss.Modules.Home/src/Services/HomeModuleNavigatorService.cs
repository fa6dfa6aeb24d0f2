using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.MessageObjects;

namespace Talrarel.KorDss.Modules.Home.Services
{
	/// <summary>
	/// Controls navigation within the Home module
	/// </summary>
	internal class HomeModuleNavigatorService : IHomeModuleNavigatorService
	{
		#region Data Members

		/// <summary>
		/// Messages sent here are picked up by whichever modules register for each message type.
		/// </summary>
		private readonly IMessenger _messenger;
		private readonly IProcessWrapper _processWrapper;
		private readonly IUserManualLauncher _userManualLauncher;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeModuleNavigatorService" /> class.
		/// </summary>
		/// <param name="messenger">The messenger.</param>
		/// <param name="processWrapper">The process wrapper.</param>
		/// <param name="userManualLauncher">The user manual launcher.</param>
		public HomeModuleNavigatorService(
			IMessenger messenger,
			IProcessWrapper processWrapper,
			IUserManualLauncher userManualLauncher)
		{
			// All three dependencies are stored as given and used without null checks.
			_messenger = messenger;
			_processWrapper = processWrapper;
			_userManualLauncher = userManualLauncher;
		}

		#endregion
		
		#region Other Methods

		/// <summary>
		/// Navigates to create new sites.
		/// </summary>
		public void GoToCreateNewSites()
		{
			// The ribbon item message is sent before the page message, so the configure instrument
			// tab is selected before create new sites is shown.
			_messenger.Send(new NavigateToConfigInstrumentRibbonItemMessage());
			_messenger.Send(new NavigateCreateNewSitesMessage());
		}

		/// <summary>
		/// Navigates to configure instrument.
		/// </summary>
		public void GoToConfigureInstrument()
		{
			_messenger.Send(new NavigateToConfigInstrumentRibbonItemMessage());
		}

		/// <summary>
		/// Navigates to view GLP data.
		/// </summary>
		public void GoToViewGlpData()
		{
			// GLP data needs only the ribbon item message; no second page message follows.
			_messenger.Send(new NavigateToGlpRibbonItemMessage());			
		}

		/// <summary>
		/// Navigates to view live data.
		/// </summary>
		public void GoToViewLiveData()
		{
			// The ribbon item message comes first so the view data tab is active when the live
			// data message arrives.
			_messenger.Send(new NavigateToViewDataRibbonItemMessage());	
			_messenger.Send(new NavigateViewLiveDataMessage());
		}

		/// <summary>
		/// Navigates to view static data.
		/// </summary>
		public void GoToViewStaticData()
		{
			// Same order as live data: select the view data tab, then the static data page.
			_messenger.Send(new NavigateToViewDataRibbonItemMessage());
			_messenger.Send(new NavigateViewStaticDataMessage());
		}

		/// <summary>
		/// Navigates to manage sites.
		/// </summary>
		public void GoToManageSites()
		{
			// Manage sites sits under the configure instrument tab, so that item is selected
			// first.
			_messenger.Send(new NavigateToConfigInstrumentRibbonItemMessage());
			_messenger.Send(new NavigateManageSitesMessage());
		}

		/// <summary>
		/// Navigates to help.
		/// </summary>
		public void GoToHelp()
		{
		    // Opens the user manual directly rather than through a message.
		    _userManualLauncher.Launch();
		}

		/// <summary>
		/// Navigates to online support.
		/// </summary>
		public void GoToOnlineSupport()
		{
			// Starts the default handler for this address as a separate process.
			_processWrapper.Start("http://www.support.example/support");
		}
        /// <summary>
        /// Navigates to filter static data.
        /// </summary>
        public void GoToFilterStaticData()
        {
            // Three steps in order: select the view data tab, open static data, then apply the
            // filter on that page.
            _messenger.Send(new NavigateToViewDataRibbonItemMessage());
            _messenger.Send(new NavigateViewStaticDataMessage());
            _messenger.Send(new NavigateFilterStaticDataMessage());
        }

        #endregion
    }
}
