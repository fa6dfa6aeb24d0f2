// Stand-in for Fluent.Backstage: the ribbon's application menu, opened and closed through IsOpen
// and closed by a dismiss-popup request from inside it; a plain content control, nothing drawn.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// The backstage: content (usually a BackstageTabControl) shown while it is open.
    /// </summary>
    public class Backstage : ContentControl
    {
        /// <summary>
        /// Backs IsOpen.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(Backstage),
                new PropertyMetadata(false, OnIsOpenChanged));

        /// <summary>
        /// A closed backstage.
        /// </summary>
        public Backstage()
        {
            AddHandler(PopupService.DismissPopupEvent, new DismissPopupEventHandler((sender, e) => IsOpen = false));
        }

        /// <summary>
        /// Raised when IsOpen changes.
        /// </summary>
        public event DependencyPropertyChangedEventHandler IsOpenChanged;

        /// <summary>
        /// Whether the backstage is open.
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var backstage = (Backstage)d;
            var handler = backstage.IsOpenChanged;
            if (handler != null)
            {
                handler(backstage, e);
            }
        }
    }
}
