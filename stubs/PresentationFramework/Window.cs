// Stand-in of WPF's System.Windows.Window (PresentationFramework) for running tests under Mono:
// showing and closing raise the window's events; no window opens.
namespace System.Windows
{
    using System.ComponentModel;
    using System.Windows.Controls;

    /// <summary>
    /// A top-level window.
    /// </summary>
    public class Window : ContentControl
    {
        private bool? _dialogResult;

        /// <summary>
        /// The Title property.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(Window), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Creates the window, not yet shown.
        /// </summary>
        public Window()
        {
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Raised when the window is asked to close; a handler may cancel.
        /// </summary>
        public event CancelEventHandler Closing;

        /// <summary>
        /// Raised once the window has closed.
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// The window's title.
        /// </summary>
        public virtual string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// The window this one belongs to.
        /// </summary>
        public Window Owner { get; set; }

        /// <summary>
        /// Where the window first appears.
        /// </summary>
        public WindowStartupLocation WindowStartupLocation { get; set; }

        /// <summary>
        /// The answer a dialog window gives; setting it closes the window.
        /// </summary>
        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                Close();
            }
        }

        /// <summary>
        /// Shows the window; here it only becomes visible.
        /// </summary>
        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows the window as a dialog and returns its DialogResult. No one can answer it here, so
        /// it returns at once with what DialogResult holds.
        /// </summary>
        public bool? ShowDialog()
        {
            Show();
            return _dialogResult;
        }

        /// <summary>
        /// Hides the window.
        /// </summary>
        public void Hide()
        {
            Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Asks the window to close and closes it unless a Closing handler cancels.
        /// </summary>
        public void Close()
        {
            var closing = new CancelEventArgs();
            if (Closing != null)
            {
                Closing(this, closing);
            }
            if (closing.Cancel)
            {
                return;
            }
            Visibility = Visibility.Collapsed;
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }
    }
}
