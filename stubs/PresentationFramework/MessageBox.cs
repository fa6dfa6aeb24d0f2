// Stand-in of WPF's System.Windows.MessageBox (PresentationFramework) for running tests under
// Mono: no box opens; each call answers with the box's default button, as pressing Enter would.
namespace System.Windows
{
    /// <summary>
    /// Shows a message to the user.
    /// </summary>
    public sealed class MessageBox
    {
        private MessageBox()
        {
        }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty, MessageBoxButton.OK);
        }

        /// <summary>
        /// Shows a message with a caption and an OK button.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            return Show(messageBoxText, caption, MessageBoxButton.OK);
        }

        /// <summary>
        /// Shows a message with the given buttons and answers the default one (OK or Yes).
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return button == MessageBoxButton.OK || button == MessageBoxButton.OKCancel ? MessageBoxResult.OK : MessageBoxResult.Yes;
        }

        /// <summary>
        /// Shows a message with the given buttons and icon.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(messageBoxText, caption, button);
        }
    }
}
