using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// Interface for the Home Screen Ribbon Tab view model
    /// </summary>
    public interface IHomeScreenRibbonTabViewModel
    {

        /// <summary>
        /// Gets or sets a value indicating whether this instance is home screen ribbon enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is home screen ribbon enabled; otherwise, <c>false</c>.</value>
        bool HomeScreenRibbonEnabled { get; set; }

        /// <summary>
        /// command object for the Configure Instrument menu item
        /// </summary>
        ICommand NavConfigureInstrumentCmd { get; }

        /// <summary>
        /// command object for the View GLP Data menu item
        /// </summary>
        ICommand NavViewGLPDataCmd { get; }

        /// <summary>
        /// command object for the View Live Data menu item
        /// </summary>
        ICommand NavViewLiveDataCmd { get; }

        /// <summary>
        /// command object for the View Static Data menu item
        /// </summary>
        ICommand NavViewStaticDataCmd { get; }

        /// <summary>
        /// command object for the Create New Sites menu item
        /// </summary>
        ICommand NavCreateNewSitesCmd { get; }

        /// <summary>
        /// command object for the Manage Sites menu item
        /// </summary>
        ICommand NavManageSitesCmd { get; }

        /// <summary>
        /// command object for the Help menu item
        /// </summary>
        ICommand GetHelpCmd { get; }

        /// <summary>
        /// command object for the Online Support menu item
        /// </summary>
        ICommand ViewOnlineSupportCmd { get; }

        /// <summary>
		/// Gets or sets a value indicating whether [ignore property change events].
        /// </summary>
        /// <value><c>true</c> if [ignore property change events]; otherwise, <c>false</c>.</value>
        bool IgnorePropertyChangeEvents { get; set; }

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

    }
}
