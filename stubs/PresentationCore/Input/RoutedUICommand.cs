// Stand-in of WPF's System.Windows.Input.RoutedUICommand (PresentationCore) for running tests under Mono.
namespace System.Windows.Input
{
    /// <summary>
    /// A routed command with a text for menus and buttons.
    /// </summary>
    public class RoutedUICommand : RoutedCommand
    {
        /// <summary>
        /// A command of this text, name and owner.
        /// </summary>
        public RoutedUICommand(string text, string name, Type ownerType)
            : base(name, ownerType)
        {
            Text = text;
        }

        /// <summary>
        /// The command's text.
        /// </summary>
        public string Text { get; set; }
    }
}
