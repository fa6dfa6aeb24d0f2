/*
 * Builds and maintains a tree of device view models: MainList holds handheld nodes, each handheld
 * holds bulkhead nodes, and each bulkhead holds sensor nodes. The tree is built from flat lists of
 * DeviceMapInformation entries. CreateNewNetworkMap discards the tree and rebuilds it from a full
 * list, sorting entries by device type and serial number, then recomputes the summary QC score.
 * UpdateNetworkMap later copies firmware, battery, disk space, QC scores and calibration dates
 * onto existing nodes, finding each node by address through FindDeviceInMainList. MainList itself
 * is changed only through the injected dispatcher, while node properties are set on the calling
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Modules.Instrument.Models;

namespace Talrarel.KorDss.Modules.Instrument.Services
{
    public class NetworkManager
    {
        /// <summary>
        /// Used for the Clear and Add calls on MainList, so the collection is only changed through
        /// the dispatcher.
        /// </summary>
        private readonly IDispatcher _dispatcher;
        /// <summary>
        /// Turns a ProbeType into the text stored in ConfigurationModel and HardwareConfiguration.
        /// </summary>
        private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();

        /// <summary>
        /// Not used here directly; it is passed to each new SensorDescriptionViewModel.
        /// </summary>
        private readonly IProbeTypeImageSourceService _probeTypeImageSourceService;

        public NetworkManager(IDispatcher dispatcher, IProbeTypeImageSourceService probeTypeImageSourceService)
        {
            MainList = new ObservableCollection<HandheldDescriptionViewModel>();
            _dispatcher = dispatcher;
            _probeTypeImageSourceService = probeTypeImageSourceService;
        }

        /// <summary>
        /// CreateNewNetworkMap leaves this with zero or one handheld, and
        /// RefreshBulkheadHandheldQCScore reads only its first entry.
        /// </summary>
        public ObservableCollection<HandheldDescriptionViewModel> MainList { get; private set; }

        /// <summary>
        /// Changes nodes in place and never adds or removes any; an entry whose address matches no
        /// node is ignored. Firmware is copied for any match, but handheld or sensor values are
        /// copied only when the entry's DeviceType and the found node's runtime type agree. The
        /// handheld and bulkhead summary scores are not recomputed here.
        /// </summary>
        public void UpdateNetworkMap(List<DeviceMapInformation> qcScoreList)
        {
            foreach (DeviceMapInformation sensor in qcScoreList)
            {
                IDeviceDescription device = FindDeviceInMainList(sensor.Address);
                if (device != null)
                {
                    device.FirmwareVersion = sensor.FirmwareVersion;
                    // A bulkhead entry falls through both branches, so only its firmware is
                    // updated.
                    if (TypeOfDevice.IsHandheld(sensor.DeviceType))
                    {
                        var handheld = device as HandheldDescriptionViewModel;
                        if (handheld != null)
                        {
                            handheld.BatteryLeft = sensor.BatteryValue;
                            handheld.DiskSpaceAvailable = sensor.DiskSpace;
                        }
                    }

                    else if (TypeOfDevice.IsSensor(sensor.DeviceType))
                    {
                        var sensorDescription = device as SensorDescriptionViewModel;
                        if (sensorDescription != null)
                        {
                            var provider = new QcScoreComparisonProvider();
                            // The lesser score is kept, so a sensor's score can only stay or fall
                            // here; a better reading does not raise it until the map is rebuilt.
                            sensorDescription.SmartQCScore = provider.GetLesserQcScore(sensorDescription.SmartQCScore, sensor.QCScore);
                            // Only the first ParamInfo with a matching CalParm gets the date; if
                            // none matches, nothing is added.
                            ParamInfo info = sensorDescription.ParamInfoCollection.FirstOrDefault(p => p.CalParm == sensor.Param);
                            if (info != null)
                            {
                                info.LastCalibrationDate = sensor.CalibrationDate;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the top-level handhelds first. It then walks each handheld's bulkheads in order,
        /// checking each bulkhead's own address before its sensors, and returns the first node
        /// whose Address matches.
        /// </summary>
        private IDeviceDescription FindDeviceInMainList(uint address)
        {
            IDeviceDescription device = MainList.FirstOrDefault(p => p.Address == address);
            if (device == null)
            {
                foreach (HandheldDescriptionViewModel handheld in MainList)
                {
                    foreach (BulkheadDescriptionViewModel vm in handheld.BulkheadDescriptionCollection)
                    {
                        // The bulkhead's own address first, then its sensors.
                        device = vm.Address == address ? vm : null;
                        if (device == null)
                        {
                            ObservableCollection<SensorDescriptionViewModel> sensorCollection = vm.SensorDescriptionCollection;
                            device = sensorCollection.FirstOrDefault(p => p.Address == address);
                        }

                        // The search stops at the first match; otherwise the next bulkhead is searched.
                        if (device != null)
                        {
                            return device;
                        }
                    }
                }
            }

            // Reached with either the top-level match or null, because device is reset for every
            // bulkhead that has no match.
            return device;
        }

        /// <summary>
        /// Always clears MainList first, so an empty input leaves the tree empty. Otherwise it
        /// builds exactly one handheld from placeholder values, and a ProDss entry overwrites them;
        /// without such an entry the handheld keeps its "&lt;NA&gt;" texts and a QcScore.Na score.
        /// </summary>
        public void CreateNewNetworkMap(List<DeviceMapInformation> deviceMapCollection)
        {
            _dispatcher.Invoke(new Action(() => MainList.Clear()));
            if (deviceMapCollection.Count > 0)
            {
                var handheld = new HandheldDescriptionViewModel
                {
                    Description = "<NA>",
                    ConfigurationModel = "<NA>",
                    DiskSpaceAvailable = 0,
                    SmartQCScore = QcScore.Na
                };

                // A bulkhead node is created only when the list holds a bulkhead entry. Without
                // one, bulkhead stays null until a sensor entry creates one.
                BulkheadDescriptionViewModel bulkhead = (deviceMapCollection.Any(p => TypeOfDevice.IsBulkhead(p.DeviceType))) == true ?
                    new BulkheadDescriptionViewModel() : null;

                foreach (DeviceMapInformation item in deviceMapCollection)
                {
                    switch (item.DeviceType)
                    {
                        #region Bulkhead Device -----------------

                        // Every bulkhead entry writes into the same node, so with several bulkhead
                        // entries the last one's values remain. The SmartQCScore set here is later
                        // overwritten by RefreshBulkheadHandheldQCScore.
                        case ProbeType.RS232Bulkhead:
                        case ProbeType.RS422Bulkhead:
                        case ProbeType.RS485Bulkhead:
                        case ProbeType.SdiBulkhead:
                        case ProbeType.AnalogBulkhead:
                        case ProbeType.ModbusBulkhead:
                            {
                                bulkhead.FirmwareVersion = item.FirmwareVersion;
                                bulkhead.HardwareConfiguration = _probeTypeDisplayNameProvider.GetName(item.DeviceType);
                                bulkhead.ParentDevice = handheld;
                                bulkhead.SerialNumber = item.MfgSerialNumber;
                                bulkhead.SmartQCScore = item.QCScore;
                                bulkhead.Address = item.Address;
                                break;
                            }

                        #endregion

                        #region Handheld Device ---------------

                        // Several ProDss entries overwrite these fields in turn, while their
                        // qualifying parameters accumulate in ParamInfoCollection.
                        case ProbeType.ProDss:
                            handheld.ConfigurationModel = _probeTypeDisplayNameProvider.GetName(ProbeType.ProDss);
                            handheld.SmartQCScore = item.QCScore;
                            handheld.FirmwareVersion = item.FirmwareVersion;
                            handheld.SerialNumber = item.MfgSerialNumber;
                            handheld.Description = "ProDSS";
                            handheld.DiskSpaceAvailable = item.DiskSpace;
                            handheld.BatteryLeft = item.BatteryValue;
                            handheld.Address = item.Address;
                            var calibrationManager = new CalibratableParamCodeProvider();
                            var rootParameterProvider = new RootParameterProvider();
                            // A parameter is recorded only if it is in both sets. For example, a
                            // calibratable code that is not a root parameter is skipped.
                            if (calibrationManager.CalibratableParams.Contains(item.Param) &&
                                rootParameterProvider.RootParams.Contains(item.Param))
                            {
                                var paramInfo = new ParamInfo
                                {
                                    LastCalibrationDate = item.CalibrationDate,
                                    CalParm = item.Param,
                                    SmartQCScore = item.QCScore
                                };
                                handheld.ParamInfoCollection.Add(paramInfo);
                            }

                            break;

                        #endregion

                        #region Sensor Device -----------------

                        default:
                            // A sensor, Analog or not, gets a new bulkhead of zero height only
                            // when no bulkhead exists yet; otherwise it joins the current bulkhead.
                            if (bulkhead == null)
                            {
                                bulkhead = new BulkheadDescriptionViewModel { BulkheadHeight = 0 };
                            }

                            ObservableCollection<SensorDescriptionViewModel> sensorDescriptionCollection = bulkhead.SensorDescriptionCollection;
                            // Entries are grouped by MfgSerialNumber, so later entries for the
                            // same serial number add parameters to the existing node. That node
                            // keeps the port, firmware and configuration values from the first
                            // entry.
                            SensorDescriptionViewModel sensor = sensorDescriptionCollection.FirstOrDefault(p => p.SerialNumber.Equals(item.MfgSerialNumber));
                            if (sensor == null)
                            {
                                sensor = new SensorDescriptionViewModel(_probeTypeImageSourceService)
                                {
                                    BulkheadPortNumber = item.ParentPort,
                                    SmartQCScore = item.QCScore,
                                    ParentDevice = bulkhead,
                                    FirmwareVersion = item.FirmwareVersion,
                                    ProbeType = item.DeviceType,
                                    SerialNumber = item.MfgSerialNumber,
                                    ODOMembraneConfig = item.ODOMembraneConfig,
                                    CTConfig = item.CTConfig,
                                    DepthConfig = item.DepthConfig,
                                    TurbidityConfig = item.TurbidityConfig,
                                    Address = item.Address
                                };
                                bulkhead.SensorDescriptionCollection.Add(sensor);
                            }

                            var provider = new CalibratableParamCodeProvider();
                            var rootParamProvider = new RootParameterProvider();
                            if (provider.CalibratableParams.Contains(item.Param) && rootParamProvider.RootParams.Contains(item.Param))
                            {
                                var paramInfo = new ParamInfo
                                {
                                    LastCalibrationDate = item.CalibrationDate,
                                    CalParm = item.Param,
                                    SmartQCScore = item.QCScore
                                };
                                sensor.ParamInfoCollection.Add(paramInfo);
                                // The sensor score is lowered only by entries whose parameter
                                // qualified above; other entries leave the score from creation
                                // unchanged.
                                sensor.SmartQCScore = new QcScoreComparisonProvider().GetLesserQcScore(sensor.SmartQCScore, item.QCScore);
                            }

                            break;

                        #endregion
                    }
                }

                // bulkhead is still null when no entry was a bulkhead or fell to the default case,
                // and then the handheld gets no bulkhead.
                if (bulkhead != null)
                {
                    handheld.BulkheadDescriptionCollection.Add(bulkhead);
                }

                // The handheld is fully built before this single Add, so the collection never
                // shows a half-filled tree.
                _dispatcher.Invoke(new Action(() => MainList.Add(handheld)));
            }

            // Replaces the handheld and bulkhead scores set in the loop with a value derived from
            // sensors and parameters.
            RefreshBulkheadHandheldQCScore();
        }

        /// <summary>
        /// Computes one summary score for the first handheld and its first bulkhead only. It takes
        /// the lowest enum value among that bulkhead's sensor scores, the handheld's parameter
        /// scores and Blue; for example, two sensors and one parameter give four candidates. Any
        /// other handhelds or bulkheads are not considered.
        /// </summary>
        private void RefreshBulkheadHandheldQCScore()
        {
            if (MainList.Count > 0 && MainList[0].BulkheadDescriptionCollection.Count > 0)
            {
                // Blue is the starting bound, so when there are no sensors and no parameters both
                // nodes end with Blue.
                QcScore minSmartQcScore = QcScore.Blue;
                ObservableCollection<SensorDescriptionViewModel> sensors = MainList[0].BulkheadDescriptionCollection[0].SensorDescriptionCollection;
                foreach (SensorDescriptionViewModel sensor in sensors)
                {
                    if (sensor.SmartQCScore < minSmartQcScore)
                    {
                        minSmartQcScore = sensor.SmartQCScore;
                    }
                }

                ObservableCollection<ParamInfo> handheldParams = MainList[0].ParamInfoCollection;
                foreach (ParamInfo paramInfo in handheldParams)
                {
                    if (paramInfo.SmartQCScore < minSmartQcScore)
                    {
                        minSmartQcScore = paramInfo.SmartQCScore;
                    }
                }

                // Writes the same value to both nodes, discarding the scores taken earlier from
                // their own entries.
                MainList[0].SmartQCScore = MainList[0].BulkheadDescriptionCollection[0].SmartQCScore = minSmartQcScore;
            }
        }
    }
}
