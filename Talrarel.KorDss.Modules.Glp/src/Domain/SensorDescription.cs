using System.Collections.ObjectModel;
using System.Windows.Media;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Modules.Glp.Domain
{
    /// <summary>
    /// A sensor in the GLP tree: its type, serial number, firmware, the handheld it was calibrated
    /// on and its calibration records.
    /// </summary>
    public class SensorDescription
    {
        private static readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();

        /// <summary>
        /// Starts with no calibration records.
        /// </summary>
        public SensorDescription()
        {
            SensorCalInfo = new ObservableCollection<CalInfo>();
        }

        /// <summary>
        /// The sensor's probe type.
        /// </summary>
        public ProbeType SensorType { get; set; }

        /// <summary>
        /// The sensor's serial number.
        /// </summary>
        public string SensorSN { get; set; }

        /// <summary>
        /// The sensor's firmware version.
        /// </summary>
        public string SensorFW { get; set; }

        /// <summary>
        /// The handheld the sensor's records came from.
        /// </summary>
        public HandheldDescription ParentDevice { get; set; }

        /// <summary>
        /// The sensor's calibration records.
        /// </summary>
        public ObservableCollection<CalInfo> SensorCalInfo { get; private set; }

        /// <summary>
        /// The display name of the sensor's probe type.
        /// </summary>
        public string SensorName
        {
            get { return _probeTypeDisplayNameProvider.GetName(SensorType); }
        }

        /// <summary>
        /// The picture of the sensor's probe type.
        /// </summary>
        public ImageSource SensorImage
        {
            get { return new ProbeTypeImageSourceService().GetImageSource(SensorType); }
        }
    }
}
