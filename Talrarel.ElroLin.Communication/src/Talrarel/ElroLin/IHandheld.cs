/*
 * Extends the settings contract with device operations. These cover file listing, download and
 * deletion, route table upkeep, status and type queries by network address, sensor configuration,
 * status monitoring and language updates. Several queries come in two forms, one without arguments
 * and one that takes a device address. Callers learn of changes through the CommunicationFailure
 * event and two settable callbacks for probe changes and errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin
{
    /// <summary>
    /// Handheld Interface 
    /// </summary>
    public interface IHandheld : IConfigurableHandheld, IDisposable
    {
        bool DeleteFile(string fileName);

        /// <summary>
        /// Files come back as whole MemoryStreams, and the token lets the caller cancel the
        /// transfer; the two GLP files have their own getters that take no file name.
        /// </summary>
        MemoryStream GetFileAsMemoryStream(string fileName, CancellationToken cancelationToken);

        List<string> GetFileNames();

        MemoryStream GetGlpFileAsMemoryStream(CancellationToken cancelationToken);

        MemoryStream GetGlp2FileAsMemoryStream(CancellationToken cancelationToken);

        uint Address { get; }

        void FourceRouteTableRebuild();

        void SetHandheldToBinaryLogging();

        List<DeviceParamData> GetDeviceParamDataList();

        float GetBatteryLifeRemaining();

        bool SetDateTime(DateTime now);

        List<QCScoreInfo> GetNetworkQCScore();

        List<CalibrationInfo> GetNetworkCalibrationInfo();

        float GetRemainingLoggingSpace();

        /// <summary>
        /// The route table has an Async variant that returns void, so callers cannot await it, and
        /// a blocking variant; CurrentRouteInfo exposes the route list.
        /// </summary>
        void UpdateRouteTableAsync();

        void UpdateRouteTable();

        event Action CommunicationFailure;

        List<RouteInfo> CurrentRouteInfo { get; }

        List<DeviceParamData> GetListData();

        /// <summary>
        /// The probe-change and error callbacks are plain delegate properties, not events, so
        /// callers assign them directly.
        /// </summary>
        DeviceProbesChangedEventDelegate DeviceProbesChangedEvent { get; set; }

        ErrorParamDelegate NewErrorNotification { get; set; }

        /// <summary>
        /// This property is read-only; monitoring is switched on and off only through the Start and
        /// Stop methods below.
        /// </summary>
        bool IsStatusBeingMonitored { get; }

        void StartMonitorStatusChange();

        void StopMonitorStatusChange();
        bool ApplyProODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel);
        /// <summary>
        /// The Exo ODO, CT, depth and turbidity settings pick the target sensor by serial number,
        /// while the Pro ODO variant takes none; each returns a bool result.
        /// </summary>
        bool ApplyExoODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel, string sensorSN);
        bool ApplyCTSettingsToSensor(CTConfigModel ctConfigModel, string sensorSN);
        bool ApplyDepthSettingsToSensor(DepthConfigModel depthConfigModel, string sensorSN);
        bool ApplyTurbiditySettingsToSensor(TurbidityConfigModel depthConfigModel, string sensorSN);
        string GetMfgSerialNumber();
        string GetFirmwareVersion();
        void DisableCommunication();
        void EnableCommunication();
        OperatingMode GetOperatingMode();
        void SetOperatingMode(OperatingMode operatingMode);

        IMessenger Messenger { get; }

        DateType GetDateFormat();

        string GetMfgSerialNumber(uint address);

        string GetFirmwareVersion(uint address);

        string GetHardwareVersion(uint address);

        StatusCode GetStatus(uint address);

        ProbeType GetDeviceType(uint address);

        bool IsSensor(uint address);

        bool IsSonde(uint address);

        bool IsHandheld(uint address);

        bool IsBulkhead(uint address);

        DeviceDescription GetDescription(uint address);

        /// <summary>
        /// These config readers mirror the Apply methods but choose the sensor by address instead
        /// of serial number; the Pro ODO reader takes no argument.
        /// </summary>
        OdoMembraneConfigModel GetExoOdoMembraneConfig(uint sensorAddress);

        OdoMembraneConfigModel GetProOdoMembraneConfig();

        DepthConfigModel GetDepthConfig(uint address);

        CTConfigModel GetCtConfig(uint address);

        TurbidityConfigModel GetTurbidityConfig(uint address);
        uint GetLanguageVersion();
        void UpdateLanguages(System.IO.DirectoryInfo languagesDirectory, bool forceUpdate = false);
        void ClearAllSites();
    }

    /// <summary>
    /// Receives the probe list after a change together with the list from before it, so a handler
    /// can compare the two.
    /// </summary>
    public delegate void DeviceProbesChangedEventDelegate(IList<ProbeType> currentProbes, IList<ProbeType> previousProbes);
    /// <summary>
    /// Delivers one SystemTest to an error subscriber.
    /// </summary>
    public delegate void ErrorParamDelegate(SystemTest systemTest);
}
