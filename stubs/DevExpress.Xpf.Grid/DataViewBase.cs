// Stand-in for DevExpress.Xpf.Grid.DataViewBase: the base of the grid views, each printable.
using System.Windows.Controls;
using DevExpress.Xpf.Printing;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// A way of laying out a grid's rows; a printable-control link prints it.
    /// </summary>
    public abstract class DataViewBase : Control, IPrintableControl
    {
    }
}
