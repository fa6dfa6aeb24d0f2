// Stand-in for MahApps.Metro.Controls.MetroAnimatedSingleRowTabControl: a tab control with its
// tabs on one row; a plain WPF tab control, nothing animated or drawn.
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// A tab control whose tab headers stay on one row.
    /// </summary>
    public class MetroAnimatedSingleRowTabControl : TabControl
    {
    }
}
