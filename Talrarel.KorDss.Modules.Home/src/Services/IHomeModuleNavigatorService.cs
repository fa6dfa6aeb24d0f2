namespace Talrarel.KorDss.Modules.Home.Services
{
	/// <summary>
	/// Additional functionality made available for the home module.
	/// </summary>
	public interface IHomeModuleNavigatorService
	{
		/// <summary>
		/// Navigates to create new sites.
		/// </summary>
		void GoToCreateNewSites();

		/// <summary>
		/// Navigates to configure instrument.
		/// </summary>
		void GoToConfigureInstrument();

		/// <summary>
		/// Navigates to view GLP data.
		/// </summary>
		void GoToViewGlpData();

		/// <summary>
		/// Navigates to view live data.
		/// </summary>
		void GoToViewLiveData();

		/// <summary>
		/// Navigates to view static data.
		/// </summary>
		void GoToViewStaticData();

		/// <summary>
		/// Navigates to manage sites.
		/// </summary>
		void GoToManageSites();

		/// <summary>
		/// Navigates to help.
		/// </summary>
		void GoToHelp();

		/// <summary>
		/// Navigates to online support.
		/// </summary>
		void GoToOnlineSupport();

        /// <summary>
        /// Navigates to filter static data.
        /// </summary>
        void GoToFilterStaticData();
    }
}
