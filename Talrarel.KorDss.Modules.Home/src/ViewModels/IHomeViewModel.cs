using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// The contract for the Home Screen View Model
    /// </summary>
    public interface IHomeViewModel
    {
        /// <summary>Gets the Instrument Configuration command.</summary>
        ICommand NavigateToConfigureInstrumentCommand { get; }

        /// <summary>Gets the View GLP Data command.</summary>
        ICommand NavigateToViewGlpDataCommand { get; }

        /// <summary>Gets the View Live Data command.</summary>
        ICommand NavigateToViewLiveDataCommand { get; }

        /// <summary>Gets the View Static data command.</summary>
        ICommand NavigateToViewStaticDataCommand { get; }

        /// <summary>Gets the Create New Sites command.</summary>
        ICommand NavigateToCreateNewSitesCommand { get; }

        /// <summary>Gets the Manage Sites command.</summary>
        ICommand NavigateToManageSitesCommand { get; }

        /// <summary>Gets the Help command.</summary>
        ICommand OpenHelpCommand { get; }

        /// <summary>Gets the Online Support command .</summary>
        ICommand ViewOnlineSupportCommand { get; }

        /// <summary>
        /// Gets the <see cref="HomeScreenButtonWidthHeight" />.
        /// </summary>
        double HomeScreenButtonWidthHeight { get; }

        /// <summary>
        /// Gets the <see cref="HomeScreenButtonVis" />.
        /// </summary>
        Visibility HomeScreenButtonVis { get; }

        /// <summary>
        /// Determines whether the specified navigation context is navigation target.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>
        ///   <c>true</c> if the specified navigation context is navigation target; otherwise, <c>false</c>.
        /// </returns>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>
        /// Called when [navigated from] [the specified navigation context].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        void OnNavigatedFrom(NavigationContext navigationContext);

        /// <summary>
        /// Called when [navigated to] [the specified navigation context].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        void OnNavigatedTo(NavigationContext navigationContext);

		/// <summary>
		/// Refreshes the size of the button scaling based on the resoultion of the app'
		/// </summary>
		/// <param name="actualHeight">The actual height.</param>
		/// <param name="actualWidth">The actual width.</param>
		void RefreshButtonSize(double actualHeight, double actualWidth);
    }
}
