// Stand-in of WPF's System.Windows.Controls.UserControl (PresentationFramework) for running tests
// under Mono; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// A control made of other controls.
    /// </summary>
    public class UserControl : ContentControl
    {
    }
}
