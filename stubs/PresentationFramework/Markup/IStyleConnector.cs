// Stand-in of WPF's System.Windows.Markup.IStyleConnector (PresentationFramework) for running tests
// under Mono: the interface the XAML compiler gives a view whose styles or templates hook events;
// no XAML is loaded here, so it is never called.
namespace System.Windows.Markup
{
    /// <summary>
    /// Hooks the events and names of a style's or template's parts as the XAML loader makes them.
    /// </summary>
    public interface IStyleConnector
    {
        /// <summary>
        /// Hooks the part with this id in the compiled XAML.
        /// </summary>
        void Connect(int connectionId, object target);
    }
}
