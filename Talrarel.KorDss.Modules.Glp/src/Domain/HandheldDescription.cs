using System.Collections.ObjectModel;

namespace Talrarel.KorDss.Modules.Glp.Domain
{
    /// <summary>
    /// A handheld in the GLP tree: its serial number, firmware and the sensors whose calibration
    /// records it holds.
    /// </summary>
    public class HandheldDescription
    {
        /// <summary>
        /// Starts with no sensors.
        /// </summary>
        public HandheldDescription()
        {
            SensorDescriptionInfo = new ObservableCollection<SensorDescription>();
        }

        /// <summary>
        /// The model text shown for the handheld.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The handheld's serial number.
        /// </summary>
        public string HandheldSN { get; set; }

        /// <summary>
        /// The handheld's firmware version.
        /// </summary>
        public string HandheldFW { get; set; }

        /// <summary>
        /// The sensors calibrated on this handheld.
        /// </summary>
        public ObservableCollection<SensorDescription> SensorDescriptionInfo { get; private set; }
    }
}
