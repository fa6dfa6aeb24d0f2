// Stand-in of WPF's System.Windows.Input.ApplicationCommands (PresentationCore) for running tests
// under Mono: the standard commands the tree names.
namespace System.Windows.Input
{
    /// <summary>
    /// The standard application commands.
    /// </summary>
    public static class ApplicationCommands
    {
        private static readonly RoutedUICommand DeleteCommand = new RoutedUICommand("Delete", "Delete", typeof(ApplicationCommands));

        /// <summary>
        /// Deletes the selection.
        /// </summary>
        public static RoutedUICommand Delete
        {
            get { return DeleteCommand; }
        }
    }
}
