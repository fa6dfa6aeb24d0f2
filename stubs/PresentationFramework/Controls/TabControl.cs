// Stand-in of WPF's System.Windows.Controls.TabControl (PresentationFramework) for running tests
// under Mono: only the type, which views' tab controls are; nothing is drawn.
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    /// <summary>
    /// A control of tabs, one shown at a time.
    /// </summary>
    public class TabControl : Selector
    {
    }
}
