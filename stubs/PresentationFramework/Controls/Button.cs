// Stand-in of WPF's System.Windows.Controls.Button (PresentationFramework) for running tests under
// Mono; nothing is drawn.
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    /// <summary>
    /// A push button.
    /// </summary>
    public class Button : ButtonBase
    {
    }
}
