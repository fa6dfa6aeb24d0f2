using System.Collections.ObjectModel;

namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// A bulkhead in the instrument map, with the sensors on its ports.
    /// </summary>
    public class BulkheadDescriptionViewModel : DeviceDescriptionViewModel
    {
        public BulkheadDescriptionViewModel()
        {
            SensorDescriptionCollection = new ObservableCollection<SensorDescriptionViewModel>();
            BulkheadHeight = double.NaN;
        }

        /// <summary>
        /// Display name of the bulkhead's type.
        /// </summary>
        public string HardwareConfiguration { get; set; }

        /// <summary>
        /// The handheld the bulkhead hangs on.
        /// </summary>
        public IDeviceDescription ParentDevice { get; set; }

        /// <summary>
        /// Height of the bulkhead's row in the map; NaN sizes it to its content and 0 hides it, as
        /// for the bulkhead started for analog sensors.
        /// </summary>
        public double BulkheadHeight { get; set; }

        /// <summary>
        /// The sensors on the bulkhead.
        /// </summary>
        public ObservableCollection<SensorDescriptionViewModel> SensorDescriptionCollection { get; private set; }
    }
}
