// Stand-in for Fluent.DismissPopupEventArgs: the data of a dismiss-popup request.
using System.Windows;

namespace Fluent
{
    /// <summary>
    /// A request to close the popup (or backstage) that the event reaches.
    /// </summary>
    public class DismissPopupEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// A request with the given mode, routed as PopupService.DismissPopupEvent.
        /// </summary>
        public DismissPopupEventArgs(DismissPopupMode dismissMode)
            : base(PopupService.DismissPopupEvent)
        {
            DismissMode = dismissMode;
        }

        /// <summary>
        /// When the popup closes.
        /// </summary>
        public DismissPopupMode DismissMode { get; private set; }
    }
}
