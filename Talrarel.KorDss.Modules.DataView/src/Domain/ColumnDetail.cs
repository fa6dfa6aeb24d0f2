using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Modules.DataView.Domain
{
    /// <summary>
    /// One column of the measurement data grid: the row property it shows, its header and, for a
    /// sensor parameter column, the parameter.
    /// </summary>
    public class ColumnDetail
    {
        /// <summary>
        /// Name of the MeasurementDataGridRowItemViewModel property the column shows.
        /// </summary>
        public string BindingPropertyName { get; set; }

        /// <summary>
        /// Header text; a sensor parameter column's header ends with the sensor serial number.
        /// </summary>
        public string ColumnHeaderText { get; set; }

        /// <summary>
        /// The parameter of a sensor parameter column.
        /// </summary>
        public ParamCode Parameter { get; set; }
    }
}
