using System.Collections.ObjectModel;
using System.Windows.Media;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// A sensor in the instrument map: its type, port, calibratable parameters and the settings
    /// the settings panels edit.
    /// </summary>
    public class SensorDescriptionViewModel : DeviceDescriptionViewModel
    {
        private readonly IProbeTypeImageSourceService _probeTypeImageSourceService;

        public SensorDescriptionViewModel(IProbeTypeImageSourceService probeTypeImageSourceService)
        {
            _probeTypeImageSourceService = probeTypeImageSourceService;
            ParamInfoCollection = new ObservableCollection<ParamInfo>();
        }

        /// <summary>
        /// The sensor's type.
        /// </summary>
        public ProbeType ProbeType { get; set; }

        /// <summary>
        /// Display name of the sensor's type.
        /// </summary>
        public string ProbeTypeName
        {
            get { return new ProbeTypeDisplayNameProvider().GetName(ProbeType); }
        }

        /// <summary>
        /// Picture of the sensor's type.
        /// </summary>
        public ImageSource ProbeTypeImage
        {
            get { return _probeTypeImageSourceService.GetImageSource(ProbeType); }
        }

        /// <summary>
        /// The bulkhead port the sensor is plugged into.
        /// </summary>
        public int BulkheadPortNumber { get; set; }

        /// <summary>
        /// The bulkhead the sensor is on.
        /// </summary>
        public IDeviceDescription ParentDevice { get; set; }

        /// <summary>
        /// Calibratable parameters of the sensor.
        /// </summary>
        public ObservableCollection<ParamInfo> ParamInfoCollection { get; private set; }

        /// <summary>
        /// ODO cap settings; null unless the sensor is an ODO.
        /// </summary>
        public OdoMembraneConfigModel ODOMembraneConfig { get; set; }

        /// <summary>
        /// Conductivity settings; null unless the sensor is a CT.
        /// </summary>
        public CTConfigModel CTConfig { get; set; }

        /// <summary>
        /// Depth settings; null unless the sensor is a depth sensor.
        /// </summary>
        public DepthConfigModel DepthConfig { get; set; }

        /// <summary>
        /// Turbidity settings; null unless the sensor is a turbidity sensor.
        /// </summary>
        public TurbidityConfigModel TurbidityConfig { get; set; }
    }
}
