using System.Collections.ObjectModel;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    /// <summary>
    /// What the print preview of the measurement data grid shows: the grid's own columns and rows.
    /// </summary>
    public class StaticDataReportPreviewViewModel
    {
        public StaticDataReportPreviewViewModel(ObservableCollection<ColumnDetail> columns, ObservableCollection<MeasurementDataGridRowItemViewModel> rows)
        {
            Columns = columns;
            Rows = rows;
        }

        public ObservableCollection<ColumnDetail> Columns { get; private set; }

        public ObservableCollection<MeasurementDataGridRowItemViewModel> Rows { get; private set; }
    }
}
