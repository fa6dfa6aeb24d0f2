// Stand-in of WPF's System.Windows.Controls.Control (PresentationFramework) for running tests
// under Mono; nothing is drawn.
namespace System.Windows.Controls
{
    /// <summary>
    /// The base of controls.
    /// </summary>
    public class Control : FrameworkElement
    {
    }
}
