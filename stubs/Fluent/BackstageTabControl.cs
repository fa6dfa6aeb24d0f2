// Stand-in for Fluent.BackstageTabControl: the backstage's list of pages; a plain WPF tab control.
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// The pages of the backstage, one of them selected.
    /// </summary>
    public class BackstageTabControl : TabControl
    {
    }
}
