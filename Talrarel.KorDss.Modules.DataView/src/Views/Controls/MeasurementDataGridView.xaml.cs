using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrarel.KorDss.Modules.DataView.Domain;

namespace Talrarel.KorDss.Modules.DataView.Views.Controls
{
    /// <summary>
    /// The loaded measurements as a table, one row per reading time; its columns are made from the
    /// column details it is bound to.
    /// </summary>
    public partial class MeasurementDataGridView
    {
        /// <summary>
        /// Backs Columns.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(IEnumerable<ColumnDetail>), typeof(MeasurementDataGridView),
                new PropertyMetadata(null, (d, e) => ((MeasurementDataGridView)d).CreateColumns()));

        public MeasurementDataGridView()
        {
            InitializeComponent();
            SetBinding(ColumnsProperty, new Binding("MeasurementColumns"));
        }

        /// <summary>
        /// The grid's columns, in order.
        /// </summary>
        public IEnumerable<ColumnDetail> Columns
        {
            get { return (IEnumerable<ColumnDetail>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        private void CreateColumns()
        {
            Grid.Columns.Clear();
            if (Columns == null)
            {
                return;
            }

            foreach (var column in Columns)
            {
                Grid.Columns.Add(new DataGridTextColumn { Header = column.ColumnHeaderText, Binding = new Binding(column.BindingPropertyName) });
            }
        }

        /// <summary>
        /// Keeps the selected row, e.g. one chosen from a map pin, in sight.
        /// </summary>
        private void Grid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Grid.SelectedItem != null)
            {
                Grid.ScrollIntoView(Grid.SelectedItem);
            }
        }
    }
}
