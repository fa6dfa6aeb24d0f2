// Stand-in for Fluent.PopupService: raises the dismiss-popup request that bubbles from an element
// to the popup or backstage holding it, which then closes.
using System;
using System.Windows;
using System.Windows.Threading;

namespace Fluent
{
    /// <summary>
    /// Closes popups from inside them.
    /// </summary>
    public static class PopupService
    {
        /// <summary>
        /// Bubbles from an element up to the popup or backstage that holds it.
        /// </summary>
        public static readonly RoutedEvent DismissPopupEvent =
            EventManager.RegisterRoutedEvent("DismissPopup", RoutingStrategy.Bubble,
                typeof(DismissPopupEventHandler), typeof(PopupService));

        /// <summary>
        /// Raises the dismiss-popup request on the sender once its dispatcher is free; a sender
        /// that is not an element raises nothing.
        /// </summary>
        public static void RaiseDismissPopupEventAsync(object sender, DismissPopupMode mode)
        {
            var element = sender as UIElement;
            if (element == null)
            {
                return;
            }
            element.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                (Action)(() => element.RaiseEvent(new DismissPopupEventArgs(mode))));
        }
    }
}
