/*
 * Holds one calibration record as a row on the GLP filter screen, with an Enabled flag that the
 * user toggles and that raises a change notification. SensorType and ParamName are computed on
 * every read from Sensor and CalParm through the display-name services. No property except Enabled
 * raises a notification, so a bound view picks up new values of the others only when it reads them
 * again.
 */
using System;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Localization;

namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
    public class FilterCalibrationInfoViewModel : NotifyPropertyChangedBase
    { 
        private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
        
        private bool _enabled;

        public ParamCode CalParm { get; set; }
        public ProbeType Sensor { get; set; }

        public DateTime RecordCreationDate { get; set; }

        public string SensorType { get { return _probeTypeDisplayNameProvider.GetName(Sensor); } }
        public string SensorSN { get; set; }

        public string ParamName { get { return _paramCodeStringService.GetNameWithUnit(CalParm); } }
        public string CalibrationDate { get; set; }

        public string TechName { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceFirmwareVersion { get; set; }
        public string SensorFirmwareVersion { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                RaisePropertyChangedEvent(() => Enabled);
            }
        }

        public int ID { get; set; }

        /// <summary>
        /// Text fields start empty rather than null, so bindings and string operations see an empty
        /// value on rows that were never filled.
        /// </summary>
        public FilterCalibrationInfoViewModel()
        {
            TechName = "";
            CalibrationDate = "";
            DeviceSN = "";
            DeviceFirmwareVersion = "";
            SensorFirmwareVersion = "";
            SensorSN = "";
        }
    }
}
