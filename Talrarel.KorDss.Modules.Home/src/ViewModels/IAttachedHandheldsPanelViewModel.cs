using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// The panel listing the attached handhelds on the home view.
    /// </summary>
    public interface IAttachedHandheldsPanelViewModel
    {
        /// <summary>
        /// Gets the list items, one per attached handheld.
        /// </summary>
        WeakObservableCollection<AttachedHandheldListItemViewModel> Handhelds { get; }

        /// <summary>
        /// Gets a value indicating whether any handheld is attached.
        /// </summary>
        bool HasAnyDevices { get; }
    }
}
