using System.Collections.ObjectModel;

namespace Talrarel.KorDss.Modules.Instrument.Models
{
    /// <summary>
    /// The handheld at the root of the instrument map, with its own calibratable parameters and
    /// its bulkheads.
    /// </summary>
    public class HandheldDescriptionViewModel : DeviceDescriptionViewModel
    {
        private float _batteryLeft;
        private float _diskSpaceAvailable;

        public HandheldDescriptionViewModel()
        {
            ParamInfoCollection = new ObservableCollection<ParamInfo>();
            BulkheadDescriptionCollection = new ObservableCollection<BulkheadDescriptionViewModel>();
        }

        /// <summary>
        /// The handheld's name as shown in the map.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Display name of the handheld's model.
        /// </summary>
        public string ConfigurationModel { get; set; }

        /// <summary>
        /// Battery remaining, refreshed while connected.
        /// </summary>
        public float BatteryLeft
        {
            get { return _batteryLeft; }
            set
            {
                _batteryLeft = value;
                RaisePropertyChangedEvent(() => BatteryLeft);
            }
        }

        /// <summary>
        /// Free logging space, refreshed while connected.
        /// </summary>
        public float DiskSpaceAvailable
        {
            get { return _diskSpaceAvailable; }
            set
            {
                _diskSpaceAvailable = value;
                RaisePropertyChangedEvent(() => DiskSpaceAvailable);
            }
        }

        /// <summary>
        /// The handheld's own calibratable parameters.
        /// </summary>
        public ObservableCollection<ParamInfo> ParamInfoCollection { get; private set; }

        /// <summary>
        /// The bulkheads behind the handheld.
        /// </summary>
        public ObservableCollection<BulkheadDescriptionViewModel> BulkheadDescriptionCollection { get; private set; }
    }
}
