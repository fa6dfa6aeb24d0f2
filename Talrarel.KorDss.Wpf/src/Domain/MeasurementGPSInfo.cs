using DevExpress.Xpf.Map;

namespace Talrarel.KorDss.Wpf.Domain
{
    /// <summary>
    /// What a measurement's pin on the map needs: its position, tooltip and data grid row.
    /// </summary>
    public class MeasurementGPSInfo
    {
        /// <summary>
        /// The pin's tooltip text.
        /// </summary>
        public string Tooltip { get; set; }

        /// <summary>
        /// Where the measurement was taken.
        /// </summary>
        public GeoPoint GPSPoint { get; set; }

        /// <summary>
        /// The measurement's row in the data grid, used as the pin ID.
        /// </summary>
        public int DataGridRowIndex { get; set; }
    }
}
