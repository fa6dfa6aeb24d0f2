// Stand-in for Fluent.RibbonGroupBox: a captioned group of ribbon controls, a plain headered items
// control with nothing drawn.
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// A group of controls on a ribbon tab, under its header.
    /// </summary>
    public class RibbonGroupBox : HeaderedItemsControl
    {
    }
}
