// Stand-in for DevExpress.Xpf.Grid.GridColumn: one column of a grid, the row property it shows and
// how it is shown and printed; nothing drawn.
using System.Windows;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// A grid column bound to the row property named FieldName.
    /// </summary>
    public class GridColumn
    {
        /// <summary>
        /// A visible column.
        /// </summary>
        public GridColumn()
        {
            Visible = true;
        }

        /// <summary>
        /// The name of the row property shown.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// The column caption.
        /// </summary>
        public object Header { get; set; }

        /// <summary>
        /// Whether the column is shown.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// The style of the column header when printed.
        /// </summary>
        public Style PrintColumnHeaderStyle { get; set; }

        /// <summary>
        /// How the cells are edited and shown.
        /// </summary>
        public BaseEditSettings EditSettings { get; set; }
    }
}
