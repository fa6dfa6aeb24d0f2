// Stand-in of WPF's System.Windows.Controls.Primitives.ButtonBase (PresentationFramework) for
// running tests under Mono; nothing is drawn.
namespace System.Windows.Controls.Primitives
{
    /// <summary>
    /// The base of buttons.
    /// </summary>
    public abstract class ButtonBase : ContentControl
    {
        /// <summary>
        /// Creates the button.
        /// </summary>
        protected ButtonBase()
        {
        }
    }
}
