/*
 * A row holds one timestamp, set once at construction, plus display strings that are filled in
 * afterwards through the public setters. Time and Date are derived from the timestamp each time
 * they are read, so their text follows the current culture. The grid binds its columns by property
 * name, so these names are what ColumnDetail.BindingPropertyName must match.
 */
using System;

namespace Talrarel.KorDss.Modules.DataView.Views.Controls
{
    /// <summary>
    /// One row of the measurement data grid: the readings taken at one time. The sensor parameter
    /// columns bind to Parameter1 to Parameter50, which MeasurementDataGridFactory finds by
    /// reflection in declaration order, so no other property name may contain "Parameter".
    /// </summary>
    public class MeasurementDataGridRowItemViewModel
    {
        /// <summary>
        /// Only the timestamp is required; the site name, error code and parameter slots stay null
        /// until set, and the grid shows a null string as an empty cell.
        /// </summary>
        public MeasurementDataGridRowItemViewModel(DateTime timestamp)
        {
            Timestamp = timestamp;
        }

        /// <summary>
        /// When the row's readings were taken.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        public string Time
        {
            // Uses the current culture's long time pattern, e.g. 14:05:30 in a 24-hour culture or
            // 2:05:30 PM in a 12-hour one.
            get { return Timestamp.ToLongTimeString(); }
        }

        public string Date
        {
            // Uses the current culture's short date pattern, so the same row reads differently on
            // machines with different regional settings.
            get { return Timestamp.ToShortDateString(); }
        }

        public string SiteName { get; set; }

        public string ErrorCode { get; set; }

        /// <summary>
        /// Each slot holds the text the grid shows rather than a number, so values arrive here
        /// already formatted. A column binds to a slot by name, so the count of these properties
        /// limits how many sensor parameter columns a row can fill. A further slot has to follow
        /// the naming pattern and come after Parameter50 so that the declaration order stays in
        /// step with the column order.
        /// </summary>
        public string Parameter1 { get; set; }
        public string Parameter2 { get; set; }
        public string Parameter3 { get; set; }
        public string Parameter4 { get; set; }
        public string Parameter5 { get; set; }
        public string Parameter6 { get; set; }
        public string Parameter7 { get; set; }
        public string Parameter8 { get; set; }
        public string Parameter9 { get; set; }
        public string Parameter10 { get; set; }
        public string Parameter11 { get; set; }
        public string Parameter12 { get; set; }
        public string Parameter13 { get; set; }
        public string Parameter14 { get; set; }
        public string Parameter15 { get; set; }
        public string Parameter16 { get; set; }
        public string Parameter17 { get; set; }
        public string Parameter18 { get; set; }
        public string Parameter19 { get; set; }
        public string Parameter20 { get; set; }
        public string Parameter21 { get; set; }
        public string Parameter22 { get; set; }
        public string Parameter23 { get; set; }
        public string Parameter24 { get; set; }
        public string Parameter25 { get; set; }
        public string Parameter26 { get; set; }
        public string Parameter27 { get; set; }
        public string Parameter28 { get; set; }
        public string Parameter29 { get; set; }
        public string Parameter30 { get; set; }
        public string Parameter31 { get; set; }
        public string Parameter32 { get; set; }
        public string Parameter33 { get; set; }
        public string Parameter34 { get; set; }
        public string Parameter35 { get; set; }
        public string Parameter36 { get; set; }
        public string Parameter37 { get; set; }
        public string Parameter38 { get; set; }
        public string Parameter39 { get; set; }
        public string Parameter40 { get; set; }
        public string Parameter41 { get; set; }
        public string Parameter42 { get; set; }
        public string Parameter43 { get; set; }
        public string Parameter44 { get; set; }
        public string Parameter45 { get; set; }
        public string Parameter46 { get; set; }
        public string Parameter47 { get; set; }
        public string Parameter48 { get; set; }
        public string Parameter49 { get; set; }
        /// <summary>
        /// Last slot: with all fifty in use, no further parameter column has a property to bind to.
        /// </summary>
        public string Parameter50 { get; set; }
    }
}
