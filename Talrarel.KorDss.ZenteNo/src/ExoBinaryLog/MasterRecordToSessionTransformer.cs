/*
 * Turns a parsed binary log master record into measurement sessions, producing one session for
 * each data-type record. For each one, Transform picks the matching site record and builds the
 * handheld state, which holds the session name, folder tag, site, technician, start time and
 * sensor states. It then gathers the data records that share the data-type record's unique id into
 * measurements. A reading is kept only if its parameter code appears in the available-parameter
 * set and its port has a device-info record that gives a serial number. Progress is reported by
 * writing CurrentProgress, whose setter raises ProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrarel.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog
{
    public class MasterRecordToSessionTransformer : IMasterRecordToSessionTransformer
    {
        public event ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// Turns the device file name into the folder tag stored on each session's handheld state.
        /// </summary>
        private readonly FileNameFolderTagExtractor _folderTagExtractor = new FileNameFolderTagExtractor();

        /// <summary>
        /// Supplies the guid that makes each imported session name distinct.
        /// </summary>
        private readonly IGuidGenerator _guidGenerator;
        /// <summary>
        /// Decides which parameter codes survive, both in measurements and in sensor states, so
        /// readings and sensor descriptions stay consistent.
        /// </summary>
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;

        public MasterRecordToSessionTransformer(IGuidGenerator guidGenerator, IAvailableParamCodeProvider availableParamCodeProvider)
        {
            _guidGenerator = guidGenerator;
            _availableParamCodeProvider = availableParamCodeProvider;
        }

        /// <summary>
        /// Backing value for CurrentProgress, kept as a double so the fraction survives between
        /// updates.
        /// </summary>
        double _currentProgress;

        public double CurrentProgress
        {
            get
            {
                return _currentProgress;
            }
            set
            {
                _currentProgress = value;
                if (ProgressChanged != null)
                {
                    // The percentage is truncated to an int for the event args, so 47.9 is
                    // reported as 47, and no user state is passed.
                    ProgressChanged(this, new ProgressChangedEventArgs((int)CurrentProgress, null));
                }
            }
        }

        public IEnumerable<MultiSensorParameterMeasurementSession> Transform(MasterRecord masterRecord)
        {
            CurrentProgress = 0;
            var result = new List<MultiSensorParameterMeasurementSession>();
            // Each data-type record yields one session. A master record with no data-type records
            // returns an empty list.
            foreach (var dataTypeRecord in masterRecord.DataTypeRecords)
            {
                // Each session uses the site record sharing its unique id; a session with none of
                // its own (its site frame failed its check, say) takes the log's first. This
                // throws if the log holds none.
                var siteRecord = masterRecord.SiteRecords.FirstOrDefault(x => x.UniqueId == dataTypeRecord.UniqueId) ?? masterRecord.SiteRecords.First();
                var sessionHandheldState = BuildHandheldState(siteRecord, masterRecord.DataRecords, dataTypeRecord, masterRecord.DeviceFileName);
                var sessionMeasurements = BuildMeasurements(masterRecord.DataRecords, dataTypeRecord);
                result.Add(new MultiSensorParameterMeasurementSession(sessionHandheldState, sessionMeasurements, masterRecord.DeviceFileName));
            }

            return result;
        }

        private List<MultiSensorParameterMeasurement> BuildMeasurements(IList<DataRecord> dataRecords, DataTypeRecord dataTypeRecord)
        {
            var result = new List<MultiSensorParameterMeasurement>();
            double curItem = 0;
            foreach (var dataRecord in dataRecords)
            {
                // Progress restarts for every data-type record, because curItem is local, and it
                // is capped at 95. With 200 records, item 1 gives 0.5 - 5, which is clamped to 0,
                // and item 200 gives 100 - 5 = 95. curItem is a double, so the division is not
                // integer division.
                CurrentProgress = Math.Max((curItem += 1) / dataRecords.Count * 100 - 5, 0);
                if (dataRecord.UniqueId == dataTypeRecord.UniqueId)
                {
                    uint faultStatus = dataRecord.SondeFaultStatus;

                    var measurement = new MultiSensorParameterMeasurement { ErrorCode = faultStatus, Time = dataRecord.Timestamp };
                    // Values is positional: entry i is the reading for the i-th PortParams entry,
                    // so PortParams must hold at least as many entries as Values or ElementAt
                    // throws.
                    for (var portParamIndex = 0; portParamIndex < dataRecord.Values.Count; portParamIndex++)
                    {
                        var portParam = dataTypeRecord.PortParams.ElementAt(portParamIndex);
                        // if kor supports the param code then its ok to continue
                        var supportedParams = _availableParamCodeProvider.AvailableParams;
                        var currentParam = portParam.Param;
                        if (supportedParams.Contains(currentParam))
                        {
                            // Get Device Serial
                            var serial = GetDeviceSerialNumberForPort(dataTypeRecord, portParam.Port);

                            // if we found a device then we can take a measurement
                            if (!string.IsNullOrEmpty(serial))
                            {
                                var measure = dataRecord.Values[portParamIndex];
                                var sensorParam = new SensorParameter(currentParam, serial);
                                measurement.SensorParameterMeasurements.Add(sensorParam, measure);
                            }
                        }
                    }
                    // The measurement is added even if none of its readings was kept, so it still
                    // carries its timestamp and fault status.
                    result.Add(measurement);
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the first device-info record on the port and returns null when the port has none.
        /// </summary>
        private string GetDeviceSerialNumberForPort(DataTypeRecord dataTypeRecord, int port)
        {
            var parentSerial = dataTypeRecord.PortDeviceInfoRecords.FirstOrDefault(x => x.Port == port);
            return parentSerial != null ? parentSerial.DeviceInfoRecord.MfgSerialNumber : null;
        }

        /// <summary>
        /// The site's CreationDate is the import time in UTC, not a time taken from the log. The
        /// start date comes from the first data record with this unique id, or else from the first
        /// data record overall, which throws when there are no data records.
        /// </summary>
        private HandheldState BuildHandheldState(SiteRecord siteRecord, IEnumerable<DataRecord> dataRecords, DataTypeRecord dataTypeRecord, string deviceFileName)
        {
            var folderTag = _folderTagExtractor.Extract(deviceFileName);
            // session data
            var state = new HandheldState
            {
                SessionName = string.Format("Imported session - {0}", _guidGenerator.NewGuid()),
                FolderTag = folderTag,
                SondeSerialNumber = siteRecord.SondeId,
                Site = new Site() { Name = siteRecord.SiteName, CreationDate = DateTime.UtcNow, Description = "Imported site information" },
                TechnicanName = siteRecord.UserId,
                SessionStartDate = (dataRecords.FirstOrDefault(x => x.UniqueId == dataTypeRecord.UniqueId) ?? dataRecords.First()).Timestamp
            };


            var sensorStates = ExtractSensorStates(dataTypeRecord);
            foreach (var sensorState in sensorStates)
            {
                // A sensor state is added only if the collection does not already report
                // containing it, so repeats are decided by SensorState's equality.
                if (!state.SensorStates.Contains(sensorState))
                {
                    state.SensorStates.Add(sensorState);
                }
            }
            return state;
        }

        /// <summary>
        /// Lazily yields one SensorState for each port-device record whose port carries at least
        /// one available parameter. Parent name and parent serial are fixed to "Unknown", and the
        /// probe type and serial come from the device-info record.
        /// </summary>
        private IEnumerable<SensorState> ExtractSensorStates(DataTypeRecord dataTypeRecord)
        {
            foreach (var portDeviceInfo in dataTypeRecord.PortDeviceInfoRecords)
            {
                // The parameters for this port keep their PortParams order after unsupported codes
                // are filtered out.
                var portParams = dataTypeRecord.PortParams.Where(portParam => portParam.Port == portDeviceInfo.Port).Select(portParam => portParam.Param).Where(param => _availableParamCodeProvider.AvailableParams.Contains(param)).ToList();

                // Ports with no supported parameter produce no sensor state, just as their
                // readings are dropped from measurements.
                if (portParams.Any())
                {
                    var state = new SensorState
                    {
                        ParentName = "Unknown",
                        ParentPort = portDeviceInfo.Port,
                        ParentSerialNumber = "Unknown",
                        ProbeType = portDeviceInfo.DeviceInfoRecord.DeviceType,
                        SerialNumber = portDeviceInfo.DeviceInfoRecord.MfgSerialNumber,
                        Parameters = portParams
                    };
                    yield return state;
                }
            }
        }
    }
}
