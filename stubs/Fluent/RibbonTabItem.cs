// Stand-in for Fluent.RibbonTabItem: one ribbon tab holding its groups, a plain headered items
// control with nothing drawn.
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// A tab of the ribbon: a header and the groups of controls under it.
    /// </summary>
    public class RibbonTabItem : HeaderedItemsControl
    {
    }
}
