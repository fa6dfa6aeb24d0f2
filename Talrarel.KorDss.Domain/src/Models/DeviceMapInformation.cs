using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.KorDss.Domain.Models
{
    /// <summary>
    /// Snapshot of one device on the instrument network: identity, versions, QC score, calibration
    /// date and type-specific configuration.
    /// </summary>
    public class DeviceMapInformation
    {
        public DeviceMapInformation()
        {
            
        }
        /// <summary>
        /// The parameterless constructor leaves every property at its default; this one reads the
        /// route entry and queries the handheld.
        /// </summary>
        public DeviceMapInformation(IHandheld handheldDevice,RouteInfo deviceRouteEntry, ParamCode deviceParms, int parentPort,
            IList<QCScoreInfo> networkQCScore, 
            IList<CalibrationInfo> networkCalibrationInfo)
        {
            // Battery and disk space are queried only for non-sensor devices; sensors get 0.
            BatteryValue = !TypeOfDevice.IsSensor(deviceRouteEntry.DeviceInfo.DeviceType) ? handheldDevice.GetBatteryLifeRemaining() : 0;
            DiskSpace = !TypeOfDevice.IsSensor(deviceRouteEntry.DeviceInfo.DeviceType) ? handheldDevice.GetRemainingLoggingSpace() : 0;
            Address = deviceRouteEntry.RouteTableInfo.Address;
            ParentPort = parentPort;
            DeviceType = deviceRouteEntry.DeviceInfo.DeviceType;
            FirmwareVersion = deviceRouteEntry.DeviceInfo.FirmwareVersion;
            // Built as "major.minor", e.g. 2 and 5 give "2.5".
            HardwareVersion = deviceRouteEntry.DeviceInfo.HWMajor + "." + deviceRouteEntry.DeviceInfo.HWMinor;
            MfgSerialNumber = deviceRouteEntry.DeviceInfo.MfgSerialNumber;
            // Matches on both device address and parameter; with no match the score is NotStarted,
            // and with several the first wins.
            QCScore = networkQCScore.Any(p => p.DeviceAddress == deviceRouteEntry.RouteTableInfo.Address && p.Parameter == deviceParms)
                ?
                    networkQCScore.First(p => p.DeviceAddress == deviceRouteEntry.RouteTableInfo.Address && p.Parameter == deviceParms).QCScoreResult
                    : QcScore.NotStarted;
            Param = deviceParms;

            // Null when no calibration record matches this address and parameter.
            CalibrationDate = networkCalibrationInfo.Any(p => p.DeviceAddress == deviceRouteEntry.RouteTableInfo.Address && p.Parameter == deviceParms) ?
                networkCalibrationInfo.First(p => p.DeviceAddress == deviceRouteEntry.RouteTableInfo.Address && p.Parameter == deviceParms).CalDateTime
                : null;

            // Must run after DeviceType is assigned, because the switch reads it.
            GetSensorSpecificData(handheldDevice, deviceRouteEntry.RouteTableInfo.Address);
        }

        /// <summary>
        /// Fills at most one of the type-specific configs; the rest stay null.
        /// </summary>
        private void GetSensorSpecificData(IHandheld handheldDevice, uint address)
        {
            switch (DeviceType)
            {
                case ProbeType.EXO_ODO_SENSOR:
                    ODOMembraneConfig = handheldDevice.GetExoOdoMembraneConfig(address);
                    break;
                case ProbeType.ODO:
                    // The non-EXO ODO call takes no address, unlike the others.
                    ODOMembraneConfig = handheldDevice.GetProOdoMembraneConfig();
                    break;
                case ProbeType.EXO_CONDUCTIVITY_SENSOR:
                    CTConfig = handheldDevice.GetCtConfig(address);
                    break;
                case ProbeType.EXO_TURBIDITY_SENSOR:
                    TurbidityConfig = handheldDevice.GetTurbidityConfig(address);
                    break;
                default:
                    // Depth probes cover several types, so they are tested in the default branch
                    // rather than by case labels.
                    if (TypeOfDevice.IsDepth(DeviceType))
                    {
                        DepthConfig = handheldDevice.GetDepthConfig(address);
                    }
                    break;
            }
        }
         /// <summary>
        /// Type of the device.
        /// </summary>  
        public ProbeType DeviceType{ get; set; }

        /// <summary>
        /// Communication address.
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// 3 byte string describing firmware version in format vvv.ppp.bbb. Example: 3.124.11.
        /// </summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Hardware Version describing application level hardware version number.
        /// </summary>
        public string HardwareVersion { get; set; }

        /// <summary>
        /// Mfg serial id.
        /// </summary>
        public string MfgSerialNumber { get; set; }

       
        /// <summary>
        /// Free disk space (in bytes) available for logging. Only set for Handheld, otherwise 0.
        /// </summary>
        public float DiskSpace { get; set; }

        /// <summary>
        /// Battery value
        /// </summary>
        public float BatteryValue { get; set; }

        /// <summary>
        /// The port where this device is attached.  This will be 0 for docked sensors since only
        /// cabled sensors have a port number (0-3).
        /// </summary>
        public int ParentPort { get; set; }

        /// <summary>
        /// Overall QC Score for the sonde.
        /// </summary>
        public QcScore QCScore { get; set; }

        /// <summary>
        /// Parameter which the QCScore represents.
        /// </summary>
        public ParamCode Param { get; set; }

        /// <summary>
        /// Set to the calibration datetime, if no record then set to null.
        /// </summary>
        public DateTime? CalibrationDate { get; set; }
        public OdoMembraneConfigModel ODOMembraneConfig
        {
            get; set; 
        }

        public DepthConfigModel DepthConfig { get; set; }
        
        public TurbidityConfigModel TurbidityConfig
        {
            get; set; 
        }
        
        public CTConfigModel CTConfig
        {
            get; set; 
        }
    }
}
