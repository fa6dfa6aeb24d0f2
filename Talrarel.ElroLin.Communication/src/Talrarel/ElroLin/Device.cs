/*
 * Reads measurements, device details, calibration and QC data from an instrument and its attached
 * sensors, and writes sensor settings, all through a set of injected commanders.
 * GetDeviceParamDataList fills a cached parameter list whose entries are matched by position to
 * the value arrays that GetListData later reads. RefreshCompleteRouteTable walks the route tables
 * from the root device into CurrentRouteInfos, which the serial-number lookup and the network QC
 * and calibration queries need; the getter throws until a refresh has stored a table.
 * StartMonitorStatusChange runs a loop that polls address 0 every two seconds, and a status change
 * either refreshes the route table or runs a fault test. Support for extended commands is asked
 * once per address and cached.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.Common.Services;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using DeviceInfo = Talrarel.Common.Utilities.DeviceInfo;
using DeviceParamData = Talrarel.ElroLin.Communication.DataStructures.DeviceParamData;
using ParamCode = Talrarel.Common.Enums.ParamCode;
using ParamValueConversionService = Talrarel.Common.Services.ParamValueConversionService;
using RootParameterProvider = Talrarel.Common.Services.RootParameterProvider;

namespace Talrarel.ElroLin
{
    internal class Device
    {
        /// <summary>
        /// Called through BeginInvoke from the polling thread, with the SystemTest built when the
        /// polled status is ErrorDetected.
        /// </summary>
        public ErrorParamDelegate NewErrorNotification { get; set; }

        /// <summary>
        /// True from StartMonitorStatusChange until StopMonitorStatusChange; the polling loop can
        /// still finish its current cycle after it turns false.
        /// </summary>
        public bool IsStatusBeingMonitored
        {
            get { return _enableHeartbeat; }
        }

        /// <summary>
        /// Cached parameter descriptors, in the same order as the value arrays from GetListData or
        /// GetListDataExtended, so values are paired by index. Lists handed out are new lists, but
        /// their elements are these same objects, which later reads overwrite.
        /// </summary>
        private List<DeviceParamData> _paramList;
        /// <summary>
        /// Null until the first route refresh, and set back to null when a refresh gets no device;
        /// CurrentRouteInfos throws while it is null.
        /// </summary>
        private List<RouteInfo> _currentRouteInfos;
        /// <summary>
        /// Pause between two status polls in ContinuousAttemptToHandleStatus.
        /// </summary>
        private readonly TimeSpan _heartbeatTimeSpan = new TimeSpan(0, 0, 0, 2);
        private readonly DerivedParamCodeService _derivedParameterService = new DerivedParamCodeService();
        private readonly RootParameterProvider _rootParameterProvider = new RootParameterProvider();
        private readonly CalibratableParamCodeProvider _calibratableParamCodeProvider = new CalibratableParamCodeProvider();
        /// <summary>
        /// Probe types in link order from the latest route refresh; passed first to
        /// DeviceProbesChangedEvent.
        /// </summary>
        private IList<ProbeType> _currentProbes = new List<ProbeType>();
        /// <summary>
        /// Probe types from the refresh before the latest; passed second to
        /// DeviceProbesChangedEvent.
        /// </summary>
        private IList<ProbeType> _previousProbes = new List<ProbeType>();
        /// <summary>
        /// Read by the polling loop before each cycle; clearing it ends the loop after its current
        /// sleep.
        /// </summary>
        private bool _enableHeartbeat;
        private readonly ICommonCommander _commonCommander;
        private readonly ISharedCommander _sharedCommander;
        private readonly ISondeCommander _sondeCommander;
        private readonly IHandheldCommander _handheldCommander;
        private readonly IOdoCommander _odoCommander;
        private readonly IPressureCommander _pressureCommander;
        private readonly IConductivityCommander _conductivityCommander;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;
        private readonly IMediatorService _mediatorService;
        /// <summary>
        /// Set while AttemptToHandleNewStatus runs, so a second call returns at once instead of
        /// polling in parallel.
        /// </summary>
        private bool _currentlyHandlingStatusChange;
        /// <summary>
        /// Called with (current probes, previous probes) at the end of each route refresh.
        /// </summary>
        public DeviceProbesChangedEventDelegate DeviceProbesChangedEvent;

        /// <summary>
        /// Device address to whether it supports extended commands; an entry is added on the first
        /// query for an address and not removed here.
        /// </summary>
        private readonly Dictionary<uint, bool> _deviceExtendedCommandsSupportMap = new Dictionary<uint, bool>();

        /// <summary>
        /// Only stores the dependencies; no device traffic happens until a method is called.
        /// </summary>
        internal Device(ICommonCommander commonCommander, IHandheldCommander handheldCommander, ISondeCommander sondeCommander, ISharedCommander sharedCommander, IOdoCommander odoCommander, IPressureCommander pressureCommander, IConductivityCommander conductivityCommander, IDateTimeProvider dateTimeProvider, IAvailableParamCodeProvider availableParamCodeProvider, IMediatorService mediatorService)
        {
            _mediatorService = mediatorService;
            _commonCommander = commonCommander;
            _handheldCommander = handheldCommander;
            _sondeCommander = sondeCommander;
            _sharedCommander = sharedCommander;
            _odoCommander = odoCommander;
            _pressureCommander = pressureCommander;
            _conductivityCommander = conductivityCommander;
            _dateTimeProvider = dateTimeProvider;
            _availableParamCodeProvider = availableParamCodeProvider;
        }

        /// <summary>
        /// Reads the descriptors, then the values, pairs them by index, adds serial numbers from
        /// the route table and stamps the time. Returns null when there are no descriptors, no
        /// values or the counts differ.
        /// </summary>
        public List<DeviceParamData> GetDeviceParamDataList(uint deviceAddress)
        {
            // _paramList is replaced before the checks, so even a call that returns null leaves
            // these descriptors cached for GetListData.
            _paramList = AreExtendedCommandsSupported(deviceAddress) ? _commonCommander.GetDataListParametersExtended(deviceAddress) : _commonCommander.GetDataListParameters(deviceAddress);

            if (_paramList == null || _paramList.Count == 0)
            {
                return null;
            }

            // The cached capability answer is reused, so descriptors and values come from the same
            // command family.
            var data = AreExtendedCommandsSupported(deviceAddress) ? _commonCommander.GetListDataExtended(deviceAddress) : _commonCommander.GetListData(deviceAddress);

            if (data == null)
            {
                return null;
            }

            // Values are positional: with 5 descriptors and 4 values they cannot be paired, so
            // nothing is returned.
            if (_paramList.Count != data.Length)
            {
                return null;
            }

            for (var i = 0; i < data.Length; i++)
            {
                try
                {
                    try
                    {
                        // Finds the route entry on the parameter's port that offers its code.
                        // Before the first refresh CurrentRouteInfos throws
                        // RouteTableNotAvailableException, which is caught below so the values are
                        // still filled in, without serial numbers.
                        var routeInfo = CurrentRouteInfos.FirstOrDefault(p => p.RouteTableInfo.Port == _paramList[i].PortId
                        && p.AvailParams.Contains(_paramList[i].ParamCode));
                        if (routeInfo != null)
                        {
                            // Costs one full device-info request for each parameter with a
                            // matching route entry.
                            _paramList[i].DeviceSerialNumber = _commonCommander.GetAllDeviceInfo(routeInfo.RouteTableInfo.Address).MfgSerialNumber;
                        }
                    }
                    catch (RouteTableNotAvailableException)
                    {
                    }

                    // Stamped with UTC time here, while GetListData stamps local time.
                    _paramList[i].DataValue = data[i];
                    _paramList[i].LogDateTime = _dateTimeProvider.UtcNow;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // An index error while pairing gives null rather than a partly filled list.
                    return null;
                }
                
            }

            // A new list is returned while _paramList itself stays cached for GetListData.
            return _paramList.ToList();
        }

        /// <summary>
        /// Builds the info from one all-info request, then adds the sonde name, the status and a
        /// type-specific configuration. Returns null when the device reports address 0.
        /// </summary>
        public DeviceInfo GetDeviceInfo(uint destAddress)
        {
            var deviceDescription = _commonCommander.GetAllDeviceInfo(destAddress);
            if (deviceDescription.Address == 0) return null;

            var deviceInfo = new DeviceInfo()
            {
                Address = deviceDescription.Address,
                HWMajor = deviceDescription.HardwareVersion.Major,
                HWMinor = deviceDescription.HardwareVersion.Minor,
                MfgSerialNumber = deviceDescription.MfgSerialNumber,
                Model = deviceDescription.ModelNumber.Model,
                Ports = deviceDescription.Ports,
                Product = deviceDescription.ModelNumber.Product,
                SubModel = deviceDescription.ModelNumber.SubModel,
                SWMajor = deviceDescription.FirmwareVersion.Major,
                SWMinor = deviceDescription.FirmwareVersion.Minor,
                SWSubMinor = deviceDescription.FirmwareVersion.SubMinor,
            };

            // The name request is sent only for sonde types.
            if (TypeOfDevice.IsSonde(deviceInfo.DeviceType))
            {
                deviceInfo.SondeName = _sondeCommander.GetName(destAddress);
            }

            // The status decides below whether any configuration is read.
            deviceInfo.DeviceStatus = _commonCommander.GetStatusRequest(destAddress);

            // While the device is upgrading, just upgraded or busy, the configuration reads are
            // skipped and only identity and status are returned.
            var error = new List<StatusCode> { StatusCode.Upgrade, StatusCode.UpgradeComplete, StatusCode.UnitBusy };
            if (error.Contains(deviceInfo.DeviceStatus))
            {
                return deviceInfo;
            }

            // One configuration read per known type: CT for the 6560, membrane data for the
            // ODO100, cap coefficients for the handheld and depth settings for the four 6820V2
            // variants; other types get none.
            switch (deviceInfo.DeviceType)
            {
                case ProbeType.PROBE_TYPE_TALRAREL_6560:
                    deviceInfo.CTConfig = GetCTConfigModel(destAddress);
                    break;
                case ProbeType.PROBE_TYPE_ODO100:
                    deviceInfo.ODOMembraneConfig = GetODOMembraneConfigFromExoODO(destAddress);
                    break;
                case ProbeType.PROBE_TYPE_HANDHELD:
                    // Reads from address 0, not from destAddress.
                    deviceInfo.ODOMembraneConfig = GetODOMembraneConfigFromProODO(0);
                    break;
                case ProbeType.PROBE_TYPE_TALRAREL_6820V2_30M:
                case ProbeType.PROBE_TYPE_TALRAREL_6820V2_61M:
                case ProbeType.PROBE_TYPE_TALRAREL_6820V2_91M:
                case ProbeType.PROBE_TYPE_TALRAREL_6820V2_152M:
                    deviceInfo.DepthConfig = GetDepthConfigModel(destAddress);
                    break;
            }

            return deviceInfo;
        }

        /// <summary>
        /// Sends one QC score request for each route entry and available parameter that is
        /// calibratable and a root parameter, leaving out ID16. For an entry offering ID9, ID14 and
        /// ID16 where only ID9 is in both sets, one request is sent. Throws
        /// RouteTableNotAvailableException before the first route refresh.
        /// </summary>
        public List<QCScoreInfo> GetNetworkQCScore()
        {
            return CurrentRouteInfos.SelectMany(item => item.AvailParams, (item, paramCode) => new { item, paramCode }).Where(b => b.paramCode != ParamCode.ID16).Where(b => _calibratableParamCodeProvider.CalibratableParams.Contains(b.paramCode)).Where(b => _rootParameterProvider.RootParams.Contains(b.paramCode)).Select(b => new { b, qcScore = _sharedCommander.GetQCScore(b.item.RouteTableInfo.Address, (ushort)b.paramCode) }).Select(b => new QCScoreInfo(b.qcScore, b.b.paramCode, b.b.item.RouteTableInfo.Address)).ToList();
        }

        /// <summary>
        /// Reading it before a route refresh has stored a table throws instead of returning null,
        /// so callers see the missing table as an exception.
        /// </summary>
        public List<RouteInfo> CurrentRouteInfos
        {
            get
            {
                if (_currentRouteInfos == null)
                {
                    throw new RouteTableNotAvailableException("Current route table is null");
                }

                return _currentRouteInfos;
            }
            set
            {
                _currentRouteInfos = value;
            }
        }

        /// <summary>
        /// Uses the same filters as GetNetworkQCScore but keeps ID16. ID16 is always reported
        /// Stable and dated by the handheld's barometer calibration time; every other parameter
        /// costs two requests, one for status and one for the user calibration time.
        /// </summary>
        public List<CalibrationInfo> GetNetworkCalibrationInfo()
        {
            return CurrentRouteInfos.SelectMany(item => item.AvailParams, (item, paramCode) => new { item, paramCode }).Where(b => _calibratableParamCodeProvider.CalibratableParams.Contains(b.paramCode)).Where(b => _rootParameterProvider.RootParams.Contains(b.paramCode)).Select(b => new { b, calStatus = b.paramCode == ParamCode.ID16 ? CalibrationDataStatus.Stable : _sharedCommander.GetDataCalibrationStatus(b.item.RouteTableInfo.Address, (ushort)b.paramCode) }).Select(b => new { b, calDate = b.b.paramCode == ParamCode.ID16 ? _handheldCommander.GetBarometerLastCalibrationTime(b.b.item.RouteTableInfo.Address) : _sharedCommander.GetUserCalibrationTime(b.b.item.RouteTableInfo.Address, (ushort)b.b.paramCode) }).Select(b => new CalibrationInfo(b.b.calStatus, b.calDate, b.b.b.paramCode, b.b.b.item.RouteTableInfo.Address)).ToList();
        }

        /// <summary>
        /// Hands the refresh to the mediator and returns without waiting, so the results show up
        /// later in CurrentRouteInfos and DeviceProbesChangedEvent.
        /// </summary>
        public void UpdateRouteTableAsync(DeviceInfo device)
        {
            _mediatorService.Start(() => { RefreshCompleteRouteTable(device); });
        }

        /// <summary>
        /// Builds the root entry, walks the route tables below it, sorts the entries and moves the
        /// handheld entry forward. If a first pass finds only the root, it waits three seconds and
        /// tries one more time, then raises DeviceProbesChangedEvent once.
        /// </summary>
        private void RefreshCompleteRouteTable(DeviceInfo device)
        {
            var firstTime = false;

            do
            {
                // A null device clears the route table and raises the event with the probe lists
                // unchanged.
                if (device == null)
                {
                    CurrentRouteInfos = null;
                    if (DeviceProbesChangedEvent != null)
                    {
                        DeviceProbesChangedEvent(_currentProbes, _previousProbes);
                    }
                    return;
                }

                var deviceInfoList = new List<RouteInfo> {
                    new RouteInfo()
                    {
                        DeviceInfo = device,
                        RouteTableInfo = new RouteTable(){Address = device.Address},
                        MaxRouteHops = 0,
                        AvailParams = GetSensorParameterList(device.Address)
                    }
                };
                // Called only to refresh _paramList; CurrentRouteInfos still holds the earlier
                // table, or throws inside and is caught there, so serial numbers come from the
                // previous refresh.
                GetDeviceParamDataList(device.Address);
                // Fills the same list in place with every device reachable from the root.
                deviceInfoList = GetRouteTableInfoHelper(device, deviceInfoList);
                // Orders by fewer hops first, then lower port: (hops 0, port 0), (hops 1, port
                // 12), (hops 1, port 10) sorts to root, port 10, port 12. List.Sort does not keep
                // the order of equal entries.
                deviceInfoList.Sort(CompareDeviceInfoList);

                // Continuing the example, the handheld on port 12 is moved to the index of the
                // port 10 entry, or of port 11 when there is no port 10, giving root, port 12,
                // port 10.
                var handheldInfo = deviceInfoList.Find(o => o.RouteTableInfo.Port == 12);
                var pos = deviceInfoList.FindIndex(o => o.RouteTableInfo.Port == 10);
                if (pos < 0)
                {
                    pos = deviceInfoList.FindIndex(o => o.RouteTableInfo.Port == 11);
                }

                if (handheldInfo != null && pos >= 0)
                {
                    deviceInfoList.Remove(handheldInfo);
                    deviceInfoList.Insert(pos, handheldInfo);
                }

                // The probe lists are swapped before CurrentRouteInfos is replaced, so the
                // changed-event gets the old and new probe lists in link order. A second pass
                // keeps the old list that the first pass took.
                if (!firstTime)
                {
                    _previousProbes = _currentProbes;
                }
                // One device-info request per address; an address whose request throws is listed
                // as PROBE_TYPE_SPEC.
                _currentProbes = GetProbeTypes(deviceInfoList.Select(x => x.RouteTableInfo.Address)).ToList();
                CurrentRouteInfos = deviceInfoList;

                // if route info is equal to 1, root is not ready yet, try a second time after 3 seconds to populate the route info list
                if (!firstTime && CurrentRouteInfos.Count == 1)
                {
                    firstTime = true;
                    // Blocks the thread the mediator started, not the caller of
                    // UpdateRouteTableAsync.
                    Thread.Sleep(3000);
                }
                else
                {
                    // The second pass always ends the loop, even if it still finds only the root.
                    firstTime = false;
                }

            } while (firstTime);

            // Raised once with the lists from the last pass, so a retry does not give two events.
            if (DeviceProbesChangedEvent != null)
            {
                DeviceProbesChangedEvent(_currentProbes, _previousProbes);
            }
        }

        /// <summary>
        /// Asks the device only the first time an address is seen and answers later calls from the
        /// map.
        /// </summary>
        private bool AreExtendedCommandsSupported(uint address)
        {
            if (_deviceExtendedCommandsSupportMap.ContainsKey(address))
            {
                return _deviceExtendedCommandsSupportMap[address];
            }

            var areCapableOfExtendedCommands = _commonCommander.AreExtendedCommandsSupported(address);
            _deviceExtendedCommandsSupportMap.Add(address, areCapableOfExtendedCommands);

            return areCapableOfExtendedCommands;
        }

        /// <summary>
        /// Reads current values and writes them into the cached descriptors by index, adds derived
        /// parameters and keeps only available codes. Returns an empty list instead of null when
        /// reading fails.
        /// </summary>
        public List<DeviceParamData> GetListData(uint deviceAddress)
        {
            List<DeviceParamData> returnList = null;
            var data = AreExtendedCommandsSupported(deviceAddress) ? _commonCommander.GetListDataExtended(deviceAddress) : _commonCommander.GetListData(deviceAddress);
            if (data == null)
            {
                return new List<DeviceParamData>();
            }

            // if the list size differs or the list has unknown serial numbers, update the entire list
            if (_paramList == null || _paramList.Count != data.Length ||
                _paramList.Any(p => p.DeviceSerialNumber == null &&
                 _availableParamCodeProvider.AvailableParams.Contains(p.ParamCode)))
            {
                // The rebuild can itself fail and leave _paramList with a different count, which
                // the next check handles.
                GetDeviceParamDataList(deviceAddress);
            }

            var logDateTime = _dateTimeProvider.Now;
            // Checked again because the rebuild may have failed; on a mismatch the values are
            // dropped and an empty list comes back.
            if (_paramList != null && _paramList.Count == data.Length)
            {
                for (var i = 0; i < data.Length; i++)
                {
                    _paramList[i].DataValue = data[i];
                    _paramList[i].LogDateTime = logDateTime;
                }
                returnList = _paramList.ToList();
            }

            if (returnList != null)
            {
                // Derived values are computed from the values just written.
                returnList = AppendWithConvertedParams(returnList);
            }

            // Derived codes are filtered too, so a derived code outside the available set is
            // dropped.
            returnList = RemoveUnnecessaryParams(returnList);

            return returnList;
        }

        /// <summary>
        /// Starts the loop only when it is not already running, on a task from
        /// Task.Factory.StartNew.
        /// </summary>
        public void StartMonitorStatusChange()
        {
            if (!_enableHeartbeat)
            {
                _enableHeartbeat = true;
                Task.Factory.StartNew(ContinuousAttemptToHandleStatus);
            }
        }

        /// <summary>
        /// Only clears the flag; the loop stops after its current cycle and sleep of up to two
        /// seconds.
        /// </summary>
        public void StopMonitorStatusChange()
        {
            _enableHeartbeat = false;
        }

        /// <summary>
        /// Sends the model's converted cap coefficients to the handheld in one command.
        /// </summary>
        public bool ApplyProODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel, uint handheldAddress)
        {
            var odoCapCoef = odoMembraneConfigModel.ConvertedCapCoefs;
            return _handheldCommander.SetSensorCapCoefficients(handheldAddress, odoCapCoef);
        }

        /// <summary>
        /// Writes factory K1, the user calibration K1, the raw coefficients, membrane serial
        /// number, K6/K7 tempco and today's local date as the replacement date. Each write is sent
        /// even after an earlier one fails, and the result is true only if all succeed.
        /// </summary>
        public bool ApplyExoODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel, uint sensorAddress)
        {
            var setFactoryToSuccess = _odoCommander.SetFactoryTo(sensorAddress, odoMembraneConfigModel.K1);

            var userCalCoeffs = _sharedCommander.GetUserCalibrationCoefficients(sensorAddress, (ushort)ParamCode.ID9);
            var setUserCalibrationCoefficientsSuccess = false;
            var byteArray = new K1StringToBytesTransformer().Transform(odoMembraneConfigModel.K1);
            // The transformer's bytes are reversed before BitConverter.ToSingle, which reads in
            // machine byte order; on a little-endian machine the first transformer byte becomes
            // the most significant.
            var k1 = BitConverter.ToSingle(byteArray.Reverse().ToArray(), 0);
            // When the sensor returns two or fewer coefficients the user calibration write is
            // skipped, and the method then returns false.
            if (userCalCoeffs.Length > 2)
            {
                // K1 replaces the second user calibration coefficient, where
                // GetODOMembraneConfigFromExoODO reads it, and the other two are kept as they are.
                setUserCalibrationCoefficientsSuccess = SetUserCalibrationCoefficients(sensorAddress, (ushort)ParamCode.ID9, new float[] { userCalCoeffs[0], k1, userCalCoeffs[2] });
            }

            var setRawCoefsSuccess = _odoCommander.SetRawCoefficients(sensorAddress, odoMembraneConfigModel.KFixed, odoMembraneConfigModel.K2, odoMembraneConfigModel.K3, odoMembraneConfigModel.K4);
            var setMembraneSerialNumberSuccess = _odoCommander.SetMembraneSerialNumber(sensorAddress, odoMembraneConfigModel.MembraneSN);
            var setTempCoSuccess = SetOdoTempcoCoefficients(sensorAddress, odoMembraneConfigModel.K6, odoMembraneConfigModel.K7);
            // The replacement date is taken from the local clock at the time of the call.
            var setReplacementDateSuccess = _odoCommander.SetLastMembraneReplacementDate(sensorAddress, DateTime.Now);

            return setFactoryToSuccess && setRawCoefsSuccess && setMembraneSerialNumberSuccess && setTempCoSuccess && setReplacementDateSuccess && setUserCalibrationCoefficientsSuccess;
        }

        /// <summary>
        /// Maps the reference temperature to 20 or 25 degrees; any other value, such as None, sends
        /// 0.0. All three writes are sent and all must succeed.
        /// </summary>
        public bool ApplyCTSettingsToSensor(CTConfigModel ctConfigModel, uint destAddress)
        {
            var specCondRefTemp = 0.0f;
            switch (ctConfigModel.SpCondReferenceTemp)
            {
                case CTReferenceTemp.Temp20:
                    specCondRefTemp = 20.0f;
                    break;
                case CTReferenceTemp.Temp25:
                    specCondRefTemp = 25.0f;
                    break;
            }
            var setSpCondRefTempSuccess = SetSpCondRefTemp(destAddress, specCondRefTemp);
            var setTdsConvSuccess = _conductivityCommander.SetTdsCoefficient(destAddress, ctConfigModel.TdsConv);
            var setSpCondSuccess = SetCtTempcoCoefficients(destAddress, ctConfigModel.SpCond);

            return setSpCondRefTempSuccess && setTdsConvSuccess && setSpCondSuccess;
        }

        /// <summary>
        /// Coefficients C1 to C6 are written in order; GetTurbidityConfigModel reads them back only
        /// when exactly six come back.
        /// </summary>
        public bool ApplyTurbiditySettingsToSensor(TurbidityConfigModel turbidityConfigModel, uint destAddress)
        {
            var turbidityCalCoef = new[] { turbidityConfigModel.C1, turbidityConfigModel.C2, turbidityConfigModel.C3, turbidityConfigModel.C4, turbidityConfigModel.C5, turbidityConfigModel.C6 };

            return _sharedCommander.SetUserPolynomialCoefficients(destAddress, (ushort)ParamCode.ID22, turbidityCalCoef);
        }

        /// <summary>
        /// Sends all four writes whatever the earlier results, and returns true only if every one
        /// succeeds.
        /// </summary>
        public bool ApplyDepthSettingsToSensor(DepthConfigModel depthConfigModel, uint destAddress)
        {
            var latitudeDegSuccess = _pressureCommander.SetLatitude(destAddress, depthConfigModel.LatitudeDegrees);
            var offsetMetersSuccess = _pressureCommander.SetDepthOffset(destAddress, depthConfigModel.OffsetMeters);
            var setAltitudeSuccess = _pressureCommander.SetAltitude(destAddress, depthConfigModel.AltitudeMeters);
            var setMountingSuccess = _pressureCommander.SetDucerMounting(destAddress, depthConfigModel.Mounting);

            return latitudeDegSuccess && offsetMetersSuccess && setAltitudeSuccess && setMountingSuccess;
        }

        /// <summary>
        /// Starts from an empty model; K values are set only when at least eight floats come back,
        /// and a communication failure returns the empty model.
        /// </summary>
        public OdoMembraneConfigModel GetODOMembraneConfigFromProODO(uint handheldAddress)
        {
            var model = new OdoMembraneConfigModel(DateTime.MinValue, 0.0f, "", "", "", "", false);

            try
            {
                var sensorCapCoefs = _handheldCommander.GetSensorCapCoefficients(handheldAddress);
                if (sensorCapCoefs != null && sensorCapCoefs.Length >= 8)
                {
                    model.SetKValuesFromFloats(sensorCapCoefs[0], sensorCapCoefs[1], sensorCapCoefs[2], sensorCapCoefs[3],sensorCapCoefs[4], sensorCapCoefs[5], sensorCapCoefs[6], sensorCapCoefs[7]);
                }
            }
            catch (CommunicationFailureException)
            {
                return model;
            }

            return model;
        }

        public OdoMembraneConfigModel GetODOMembraneConfigFromExoODO(uint sensorAddress)
        {
            // The flag only affects the empty model returned on a failed read; a successful read
            // builds the model with true.
            var isExoSensor = !TypeOfDevice.IsProODOSensor(sensorAddress);

            var model = new OdoMembraneConfigModel(DateTime.MinValue, 0.0f, "", "", "", "", isExoSensor);

            try
            {
                // The set...Success variables hold the values read back, which go straight into
                // the model's constructor.
                var setMembraneReplacementDateSuccess = _odoCommander.GetLastMembraneReplacementDate(sensorAddress);
                var userCalCoeffs = _sharedCommander.GetUserCalibrationCoefficients(sensorAddress, (ushort)ParamCode.ID9);
                var k1Value = 0.0f;
                // The K1 value is read from index 1, where ApplyExoODOSensorCapSettingsToSensor
                // writes it.
                if (userCalCoeffs != null && userCalCoeffs.Length > 1)
                {
                    k1Value = userCalCoeffs[1];
                }

                var setMembraneSerialNumberSuccess = _odoCommander.GetMembraneSerialNumber(sensorAddress);
                var setRawCoefsSuccess = _odoCommander.GetRawCoefficients(sensorAddress);
                var setTempCoSuccess = _sharedCommander.GetTempcoCoefficients(sensorAddress, (ushort)ParamCode.ID9);
                var setFactoryToSuccess = _odoCommander.GetFactoryTo(sensorAddress);

                // The model is replaced only after every read succeeded; a
                // CommunicationFailureException on any read keeps the empty model.
                model = new OdoMembraneConfigModel(setMembraneReplacementDateSuccess, k1Value, setMembraneSerialNumberSuccess, setRawCoefsSuccess, setFactoryToSuccess, setTempCoSuccess, true);
            }
            catch (CommunicationFailureException)
            {
                return model;
            }

            return model;
        }

        /// <summary>
        /// Reads four pressure settings; a communication failure gives zeros and
        /// DucerMounting.Unknown.
        /// </summary>
        public DepthConfigModel GetDepthConfigModel(uint destAddress)
        {
            try
            {
                var latitudeDegrees = _pressureCommander.GetLatitude(destAddress);
                var offsetMeters = _pressureCommander.GetDepthOffset(destAddress);
                var altitudeMeters = _pressureCommander.GetAltitude(destAddress);
                var mounting = _pressureCommander.GetDucerMounting(destAddress);

                return new DepthConfigModel(latitudeDegrees, offsetMeters, altitudeMeters, mounting);
            }
            catch (CommunicationFailureException)
            {
                return new DepthConfigModel(0f, 0f, 0f, DucerMounting.Unknown);
            }
        }

        /// <summary>
        /// Exactly six coefficients fill the model; any other count gives all zeros. Communication
        /// exceptions are not caught here.
        /// </summary>
        public TurbidityConfigModel GetTurbidityConfigModel(uint address)
        {
            var turbidityCoefs = _sharedCommander.GetUserPolynomialCoefficients(address, (ushort)ParamCode.ID22);
            if (turbidityCoefs.Length == 6)
            {
                return new TurbidityConfigModel(turbidityCoefs[0], turbidityCoefs[1], turbidityCoefs[2], turbidityCoefs[3], turbidityCoefs[4], turbidityCoefs[5]);
            }
            
            return new TurbidityConfigModel(0f, 0f, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Reads cell constant, reference temperature, TDS coefficient and the ID24 tempco, then
        /// builds the model; a communication failure gives zeros and None.
        /// </summary>
        public CTConfigModel GetCTConfigModel(uint address)
        {
            try
            {
                var cellConstantFactory = _conductivityCommander.GetCellConstantFactory(address);
                var selectedRefTemp = GetSpCondSelectedRefTemp(address);
                var tdsCoefficient = _conductivityCommander.GetTdsCoefficient(address);
                var tdsConv = _sharedCommander.GetTempcoCoefficients(address, (ushort)ParamCode.ID24);
                // The tempco text is split on ':' and its first two parts, as integers cut to
                // bytes, become the high bytes of a float. On a little-endian machine "63:128"
                // reverses to {0,0,128,63}, which is 0x3F800000, or 1.0f. Fewer than two parts
                // leave 0.0.
                var specCondArray = tdsConv.Split(':');
                var bytes = new byte[4];
                var floatVal = 0.0f;
                if (specCondArray.Count() >= 2)
                {
                    bytes[0] = (byte)int.Parse(specCondArray[0]);
                    bytes[1] = (byte)int.Parse(specCondArray[1]);
                    Array.Reverse(bytes);
                    floatVal = BitConverter.ToSingle(bytes, 0);
                }

                return new CTConfigModel(cellConstantFactory, selectedRefTemp, floatVal, tdsCoefficient);
            }
            catch (CommunicationFailureException)
            {
                return new CTConfigModel(0.0f, CTReferenceTemp.None, 0.0f, 0.0f);
            }
        }

        /// <summary>
        /// Gets all probe types in link order.
        /// </summary>
        /// <param name="addresses">IEnumerable of addresses of the devices</param>
        private IEnumerable<ProbeType> GetProbeTypes(IEnumerable<uint> addresses)
        {
            // Lazy: each address costs a request only when the result is enumerated, which
            // RefreshCompleteRouteTable does at once with ToList.
            return addresses.Select(GetProbeType);
        }

        /// <summary>
        /// Any exception from the info request yields PROBE_TYPE_SPEC instead of ending the
        /// refresh.
        /// </summary>
        private ProbeType GetProbeType(uint address)
        {
            try
            {
                return _commonCommander.GetAllDeviceInfo(address).Type;
            }
            catch
            {
                return ProbeType.PROBE_TYPE_SPEC;
            }
        }

        /// <summary>
        /// Polls until _enableHeartbeat is cleared, sleeping two seconds after each poll.
        /// </summary>
        private void ContinuousAttemptToHandleStatus()
        {
            while (_enableHeartbeat)
            {
                AttemptToHandleNewStatus();
                Thread.Sleep(_heartbeatTimeSpan);
            }
        }

        /// <summary>
        /// Polls address 0. A Probes status starts a route refresh in the background; ErrorDetected
        /// runs a fault test and passes its result to NewErrorNotification. The finally block
        /// resets the busy flag even when a request throws.
        /// </summary>
        private void AttemptToHandleNewStatus()
        {
            try
            {
                if (_currentlyHandlingStatusChange)
                {
                    return;
                }
                _currentlyHandlingStatusChange = true;

                var deviceInfo = GetDeviceInfo(0);

                if (deviceInfo != null && deviceInfo.DeviceStatus == StatusCode.Probes)
                {
                    UpdateRouteTableAsync(deviceInfo);
                }

                if (deviceInfo != null && deviceInfo.DeviceStatus == StatusCode.ErrorDetected)
                {
                    // DoSystemTest asks for the status again before reading faults.
                    var sysTest = DoSystemTest(deviceInfo.Address);

                    if (NewErrorNotification != null)
                    {
                        NewErrorNotification.BeginInvoke(sysTest, null, null);
                    }
                }
            }
            finally
            {
                _currentlyHandlingStatusChange = false;
            }
        }

        /// <summary>
        /// Returns an empty SystemTest unless a second status request still reports ErrorDetected.
        /// </summary>
        private SystemTest DoSystemTest(uint address)
        {
            var system = new SystemTest();
            var statusCode = _commonCommander.GetStatusRequest(address);
            if (statusCode == StatusCode.ErrorDetected)
            {
                var faults = _handheldCommander.GetFaults(address);
                // BitArray numbers bits from the least significant bit of the first byte, so after
                // reversing, bit 0 is the lowest bit of the last byte returned: {0,0,0,0x01}
                // becomes {0x01,0,0,0} and sets bit 0, the internal battery fault.
                Array.Reverse(faults);
                system = IdentifySystemFaults(new BitArray(faults), _handheldCommander.GetSDCardStatus(address));
            }

            return system;
        }

        /// <summary>
        /// Checks bits 0 to 31, so the array must hold at least 32 bits or the indexer throws
        /// ArgumentOutOfRangeException. Bits 6 and 23 to 31 have no case and set nothing; every
        /// handled bit sets SondeFault.
        /// </summary>
        private SystemTest IdentifySystemFaults(BitArray bitArray, SdCardStatusType sdStatus)
        {
            var system = new SystemTest();
            var statusByteArray = new byte[2];

            // The array is stored before the loop; arrays are references, so bits set below show
            // in PortStatusFault.
            system.PortStatusFault = statusByteArray;

            // SD card status stays OK unless bit 3 is set, which takes the status read from the
            // device.
            system.SDCardStatus = SdCardStatusType.OK;

            var testResults = bitArray;

            system.ErrorBitArray = bitArray;

            for (var count = 0; count < 32; count++)
            {
                if (testResults[count])
                {
                    var value = count;
                    switch (value)
                    {
                        case 0:
                            system.InternalBatteryVoltageFault = true;
                            system.SondeFault = true;
                            break;
                        case 1:
                            system.ExternalVoltageFault = true;
                            system.SondeFault = true;
                            break;
                        case 2:
                            system.RTCBatteryVoltageFault = true;
                            system.SondeFault = true;
                            break;
                        case 3:
                            system.SDCardStatus = sdStatus;
                            system.SondeFault = true;
                            break;
                        case 4:
                            system.BluetoothFault = true;
                            system.SondeFault = true;
                            break;
                        case 5:
                            system.SensorAddressFault = true;
                            system.SondeFault = true;
                            break;
                        // Bits 7 to 14 set bits 0 to 7 of byte 0, and bits 15 to 22 set bits 0 to
                        // 7 of byte 1: bit 9 gives byte 0 |= 0x04, and bit 15 gives byte 1 |=
                        // 0x01.
                        case 7:
                            statusByteArray[0] |= 0x01;
                            system.SondeFault = true;
                            break;
                        case 8:
                            statusByteArray[0] |= 0x02;
                            system.SondeFault = true;
                            break;
                        case 9:
                            statusByteArray[0] |= 0x04;
                            system.SondeFault = true;
                            break;
                        case 10:
                            statusByteArray[0] |= 0x08;
                            system.SondeFault = true;
                            break;
                        case 11:
                            statusByteArray[0] |= 0x10;
                            system.SondeFault = true;
                            break;
                        case 12:
                            statusByteArray[0] |= 0x20;
                            system.SondeFault = true;
                            break;
                        case 13:
                            statusByteArray[0] |= 0x40;
                            system.SondeFault = true;
                            break;
                        case 14:
                            statusByteArray[0] |= 0x80;
                            system.SondeFault = true;
                            break;
                        case 15:
                            statusByteArray[1] |= 0x01;
                            system.SondeFault = true;
                            break;
                        case 16:
                            statusByteArray[1] |= 0x02;
                            system.SondeFault = true;
                            break;
                        case 17:
                            statusByteArray[1] |= 0x04;
                            system.SondeFault = true;
                            break;
                        case 18:
                            statusByteArray[1] |= 0x08;
                            system.SondeFault = true;
                            break;
                        case 19:
                            statusByteArray[1] |= 0x10;
                            system.SondeFault = true;
                            break;
                        case 20:
                            statusByteArray[1] |= 0x20;
                            system.SondeFault = true;
                            break;
                        case 21:
                            statusByteArray[1] |= 0x40;
                            system.SondeFault = true;
                            break;
                        case 22:
                            statusByteArray[1] |= 0x80;
                            system.SondeFault = true;
                            break;
                    }
                }
            }

            return system;
        }

        /// <summary>
        /// Adds one entry for each derived code of each root parameter, after all the originals,
        /// copying serial, time and port from the root and converting its value.
        /// </summary>
        private List<DeviceParamData> AppendWithConvertedParams(List<DeviceParamData> originalList)
        {
            var returnList = new List<DeviceParamData>(originalList);
            var converter = new ParamValueConversionService();

            var baromVal = originalList.FirstOrDefault(p => p.ParamCode == ParamCode.ID16);
            // Pressure falls back from ID35 to ID63; any of the three context values is NaN when
            // its parameter is missing.
            var displayPressureVal = originalList.FirstOrDefault(p => p.ParamCode == ParamCode.ID35) ?? originalList.FirstOrDefault(p => p.ParamCode == ParamCode.ID63);
            var displayTemperatureVal = originalList.FirstOrDefault(p => p.ParamCode == ParamCode.ID14);

            converter.CurrentBaromValue = baromVal == null ? float.NaN : baromVal.DataValue;
            converter.CurrentPressureValue = displayPressureVal == null ? float.NaN : displayPressureVal.DataValue;
            converter.CurrentTemperatureValue = displayTemperatureVal == null ? float.NaN : displayTemperatureVal.DataValue;

            returnList.AddRange(originalList.SelectMany(rootParmItem => _derivedParameterService.GetDerivedParams(rootParmItem.ParamCode),
                (rootParmItem, convertedParamItem) => new DeviceParamData
                {
                    DataValue = (float)converter.Convert(rootParmItem.ParamCode, convertedParamItem, rootParmItem.DataValue),
                    DeviceSerialNumber = rootParmItem.DeviceSerialNumber,
                    LogDateTime = rootParmItem.LogDateTime,
                    ParamCode = convertedParamItem,
                    PortId = rootParmItem.PortId,
                }));

            return returnList;
        }

        private List<DeviceParamData> RemoveUnnecessaryParams(IEnumerable<DeviceParamData> originalList)
        {
            if (originalList != null)
            {
                // Keeps only entries whose code is in the available set; null input gives an empty
                // list.
                return originalList.Where(rootParmItem => _availableParamCodeProvider.AvailableParams.Contains(rootParmItem.ParamCode)).ToList();
            }
            return new List<DeviceParamData>();
        }

        private List<ParamCode> RemoveUnnecessaryParams(IEnumerable<ParamCode> originalList)
        {
            // Null input gives an empty list instead of an exception.
            if (originalList == null)
            {
                return new List<ParamCode>();
            }
            return originalList.Where(rootParmItem => _availableParamCodeProvider.AvailableParams.Contains(rootParmItem)).ToList();
        }

        /// <summary>
        /// Orders nulls first, then fewer MaxRouteHops, then a null route table first, then lower
        /// port.
        /// </summary>
        private int CompareDeviceInfoList(RouteInfo x, RouteInfo y)
        {
            if (x == null && y == null) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            if (x.MaxRouteHops > y.MaxRouteHops) { return 1; }
            if (y.MaxRouteHops > x.MaxRouteHops) { return -1; }

            if (x.RouteTableInfo == null && y.RouteTableInfo == null) { return 0; }
            if (x.RouteTableInfo == null) { return -1; }
            if (y.RouteTableInfo == null) { return 1; }

            if (x.RouteTableInfo.Port > y.RouteTableInfo.Port) { return 1; }
            if (y.RouteTableInfo.Port > x.RouteTableInfo.Port) { return -1; }

            return 0;
        }

        /// <summary>
        /// Reads route entries from index 0 until the device returns null, adds each reachable
        /// device and recurses into devices with ports. Each entry costs a full GetDeviceInfo,
        /// including its type-specific configuration reads.
        /// </summary>
        private List<RouteInfo> GetRouteTableInfoHelper(DeviceInfo device, List<RouteInfo> deviceInfoList)
        {
            RouteTable routeTableInfo;
            ushort i = 0;
            do
            {
                routeTableInfo = _commonCommander.GetRouteTableEntry(device.Address, i);
                if (routeTableInfo != null)
                {
                    var sensorDeviceInfo = GetDeviceInfo(routeTableInfo.Address);

                    if (sensorDeviceInfo == null)
                    {
                        // continue in a do-while goes to the condition, which is still non-null,
                        // so the next index is read; the i++ here stands in for the skipped one
                        // below.
                        i++;
                        continue;
                    }

                    sensorDeviceInfo.ParentAddress = device.Address;

                    var routeInfo = new RouteInfo { RouteTableInfo = routeTableInfo, DeviceInfo = sensorDeviceInfo };
                    // Matched by address, so a device seen through several routes, or the root
                    // itself, stays in the list only once.
                    var foundDeviceInfo = deviceInfoList.Find(o => o.RouteTableInfo.Address == sensorDeviceInfo.Address);
                    routeInfo.AvailParams = GetSensorParameterList(routeInfo.RouteTableInfo.Address);
                    if (foundDeviceInfo == null)
                    {
                        deviceInfoList = InsertIntoRouteInfoList(deviceInfoList, routeInfo);
                    }
                    else
                    {
                        deviceInfoList.Remove(foundDeviceInfo);
                        // A route with fewer hops replaces the stored entry; otherwise the stored
                        // entry stays and its MaxRouteHops takes this route's hop count, which is
                        // not lower.
                        if (foundDeviceInfo.RouteTableInfo.Hops  > routeTableInfo.Hops)
                        {
                            deviceInfoList = InsertIntoRouteInfoList(deviceInfoList, routeInfo);
                        }
                        else
                        {
                            foundDeviceInfo.MaxRouteHops = routeTableInfo.Hops;
                            deviceInfoList = InsertIntoRouteInfoList(deviceInfoList, foundDeviceInfo);
                        }
                    }

                    if (sensorDeviceInfo.Ports > 0)
                    {
                        // The return value is not needed: InsertIntoRouteInfoList changes and
                        // returns the same list object, so the recursion fills this list.
                        GetRouteTableInfoHelper(sensorDeviceInfo, deviceInfoList);
                    }
                }
                i++;
            } while (routeTableInfo != null);
            return deviceInfoList;
        }

        /// <summary>
        /// Before appending, removes the first entry whose device is a CDIT radio with the same
        /// MaxRouteHops as the new entry; this costs one device-info request per entry checked
        /// until a match.
        /// </summary>
        private List<RouteInfo> InsertIntoRouteInfoList(List<RouteInfo> deviceInfoList, RouteInfo rInfo)
        {
            var cditRadio = deviceInfoList.Find(o => _commonCommander.GetAllDeviceInfo(o.RouteTableInfo.Address).Type == ProbeType.PROBE_TYPE_CDIT_RADIO && o.MaxRouteHops == rInfo.MaxRouteHops);
            if (cditRadio != null)
            {
                deviceInfoList.Remove(cditRadio);
            }
            deviceInfoList.Add(rInfo);
            return deviceInfoList;
        }

        /// <summary>
        /// Keeps descriptors with PortId 0, adds their derived codes and drops any code outside the
        /// available set.
        /// </summary>
        private List<ParamCode> GetSensorParameterList(uint deviceAddress)
        {
            var list = AreExtendedCommandsSupported(deviceAddress) ? _commonCommander.GetDataListParametersExtended(deviceAddress) : _commonCommander.GetDataListParameters(deviceAddress);

            var returnList = list.Where(entry => entry.PortId == 0).Select(entry => entry.ParamCode).ToList();

            returnList = AppendListWithConvertedParams(returnList);

            returnList = RemoveUnnecessaryParams(returnList);

            return returnList;
        }

        /// <summary>
        /// Derived codes come after all originals; a code derived from two roots appears twice.
        /// </summary>
        private List<ParamCode> AppendListWithConvertedParams(List<ParamCode> originalList)
        {
            var returnList = new List<ParamCode>(originalList);

            foreach (var item in originalList)
            {
                returnList.AddRange(_derivedParameterService.GetDerivedParams(item));
            }

            return returnList;
        }

        private bool SetOdoTempcoCoefficients(uint address, string k6, string k7)
        {
            return _sharedCommander.SetOdoSatTempcoCoefficients(address, k6, k7);
        }

        private bool SetUserCalibrationCoefficients(uint address, ushort deviceOrMeasurement, float[] coefficients)
        {
            return _sharedCommander.SetUserCalibrationCoefficients(address, deviceOrMeasurement, coefficients);
        }

        /// <summary>
        /// Written under the ID24 code, which GetCTConfigModel reads back through
        /// GetTempcoCoefficients.
        /// </summary>
        private bool SetCtTempcoCoefficients(uint address, float tempCo)
        {
            return _sharedCommander.SetTempcoCoefficients(address, (ushort)ParamCode.ID24, tempCo);
        }

        /// <summary>
        /// Read back by GetSpCondSelectedRefTemp under the same ID24 code.
        /// </summary>
        private bool SetSpCondRefTemp(uint address, float data)
        {
            return _sharedCommander.SetSelectedReferenceTemperature(address, (ushort)ParamCode.ID24, data);
        }

        /// <summary>
        /// Maps the stored float within 0.1 degrees: 24.95 gives Temp25, 22.0 gives None, and
        /// FLOAT_ERROR gives None.
        /// </summary>
        private CTReferenceTemp GetSpCondSelectedRefTemp(uint address)
        {
            var refTemp = _sharedCommander.GetSelectedReferenceTemperature(address, (ushort)ParamCode.ID24);
            if (refTemp == CommandConstants.FLOAT_ERROR) { return CTReferenceTemp.None; }
            if (Math.Abs(refTemp - 20.0f) < 0.1) { return CTReferenceTemp.Temp20; }
            if (Math.Abs(refTemp - 25.0f) < 0.1) { return CTReferenceTemp.Temp25; }
            return CTReferenceTemp.None;
        }
    }
}
