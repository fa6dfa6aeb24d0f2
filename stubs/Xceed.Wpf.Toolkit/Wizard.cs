// Stand-in for Xceed.Wpf.Toolkit.Wizard: its pages, the page shown, the cancel button's content
// and the Finish event; the buttons that move between pages are not drawn.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A series of pages, shown one at a time, that ends with Finish.
    /// </summary>
    public class Wizard : ItemsControl
    {
        /// <summary>
        /// The Finish routed event.
        /// </summary>
        public static readonly RoutedEvent FinishEvent =
            EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));

        /// <summary>
        /// The page shown.
        /// </summary>
        public WizardPage CurrentPage { get; set; }

        /// <summary>
        /// The content of the cancel button.
        /// </summary>
        public object CancelButtonContent { get; set; }

        /// <summary>
        /// Raised when the wizard is finished.
        /// </summary>
        public event RoutedEventHandler Finish
        {
            add { AddHandler(FinishEvent, value); }
            remove { RemoveHandler(FinishEvent, value); }
        }
    }
}
