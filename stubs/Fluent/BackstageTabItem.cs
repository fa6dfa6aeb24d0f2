// Stand-in for Fluent.BackstageTabItem: one page of the backstage; a plain WPF tab item.
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// A backstage page: a header and its content.
    /// </summary>
    public class BackstageTabItem : TabItem
    {
    }
}
