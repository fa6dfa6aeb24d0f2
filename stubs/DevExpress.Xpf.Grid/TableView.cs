// Stand-in for DevExpress.Xpf.Grid.TableView: the table layout of a grid, nothing drawn.
namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Lays out a grid's rows as a table.
    /// </summary>
    public class TableView : DataViewBase
    {
    }
}
