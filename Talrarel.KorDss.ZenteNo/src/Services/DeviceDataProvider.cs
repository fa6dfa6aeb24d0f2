/*
 * Exposes the connected device through IConnectionManager as session state and rounded
 * measurements. The constructor subscribes to connection manager events: connect and disconnect
 * set IsMeasurementCollectionAvailable and raise the availability event with the new value, while
 * a new route table only raises HandheldStateChangedEvent. GetHandheldState builds a snapshot from
 * the current route entries. GetMultiSensorParameterMeasurement reads list data, drops entries
 * without a serial number, rounds each value through RoundDeviceParamValues and keys the results
 * by parameter code and serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Extensions;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Exceptions;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.Common.Enums;
using Site = Talrarel.KorDss.Domain.Models.Sites.Site;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class DeviceDataProvider : IDeviceDataProvider
    {
        #region Fields
        private readonly IConnectionManager _connectionManager;
        #endregion

        #region Public Properties
        public bool IsMeasurementCollectionAvailable { get; private set; }

        /// <summary>
        /// True when any route entry's address reports the ProODO type; a
        /// ConnectedDeviceNotAvailableException yields false, while any other exception reaches the
        /// caller.
        /// </summary>
        public bool IsProODOConnected
        {
            get
            {
                try
                {
                    return _connectionManager.ConnectedDevice.CurrentRouteInfo.Any(
                        x => _connectionManager.ConnectedDevice.GetDeviceType(x.RouteTableInfo.Address) ==
                             ProbeType.ProODO);
                }
                catch (ConnectedDeviceNotAvailableException)
                {
                    return false;
                }
            }
        }
        #endregion

        #region Event Definitions
        public event MeasurementCollectionAvailabilityStateChangedEventHandler MeasurementCollectionAvailabilityStateChangedEvent;

        public event HandheldStateChangedEventHandler HandheldStateChangedEvent;
        #endregion

        public DeviceDataProvider(IConnectionManager connectionManager)
        {
            _connectionManager = connectionManager;
            // The flag is set before the event is raised, so a handler that reads
            // IsMeasurementCollectionAvailable sees the new value; the null check skips raising
            // when nobody has subscribed, and the serial number argument is ignored.
            _connectionManager.DeviceConnectedEvent += serialNumber =>
                {
                    IsMeasurementCollectionAvailable = true;
                    if (MeasurementCollectionAvailabilityStateChangedEvent != null)
                        MeasurementCollectionAvailabilityStateChangedEvent(true);
                };
            _connectionManager.DeviceDisconnectedEvent += () =>
                {
                    IsMeasurementCollectionAvailable = false;
                    if (MeasurementCollectionAvailabilityStateChangedEvent != null)
                        MeasurementCollectionAvailabilityStateChangedEvent(false);
                };
            // The new route table is discarded, so subscribers get no payload and must call
            // GetHandheldState to rebuild the snapshot.
            _connectionManager.NewRouteTableEvent += _ =>
            {
                if (HandheldStateChangedEvent != null)
                    HandheldStateChangedEvent();
            };
        }

        public HandheldState GetHandheldState(string sessionName, string technicanName, Site site, DateTime startSessionDateTime)
        {
            // Nothing is caught here, so failures from ConnectedDevice reach the caller.
            // SensorStates covers handhelds as well as sensors. SondeSerialNumber is the first
            // sonde's serial, or an empty string when no sonde is routed or that serial is null.
            var state = new HandheldState
            {
                TechnicanName = technicanName,
                SessionStartDate = startSessionDateTime,
                Site = site,
                SessionName = sessionName,
                FolderTag = "KorDSS", // default.
                SensorStates = _connectionManager.ConnectedDevice.CurrentRouteInfo
                    .Where(routeEntry => _connectionManager.ConnectedDevice.IsSensor(routeEntry.RouteTableInfo.Address) ||
                        _connectionManager.ConnectedDevice.IsHandheld(routeEntry.RouteTableInfo.Address))
                    .Select(sensorRouteEntry => new SensorState
                    {
                        Parameters = sensorRouteEntry.AvailParams,
                        SerialNumber = _connectionManager.ConnectedDevice.GetMfgSerialNumber(sensorRouteEntry.RouteTableInfo.Address),
                        ProbeType = _connectionManager.ConnectedDevice.GetDeviceType(sensorRouteEntry.RouteTableInfo.Address)
                    }).ToList(),
                SondeSerialNumber = _connectionManager.ConnectedDevice.CurrentRouteInfo
                    .Where(routeEntry => _connectionManager.ConnectedDevice.IsSonde(routeEntry.RouteTableInfo.Address))
                    .Select(sondeRouteEntry => _connectionManager.ConnectedDevice.GetMfgSerialNumber(sondeRouteEntry.RouteTableInfo.Address))
                    .FirstOrDefault() ?? ""
            };

            return state;
        }

        public MultiSensorParameterMeasurement GetMultiSensorParameterMeasurement()
        {
            // Null means no measurement: disconnected, no entry left after filtering, or any
            // exception while reading or rounding, since the catch below takes every exception
            // type.
            if (!_connectionManager.IsConnected)
                return null;

            List<DeviceParamData> paramData;

            try
            {
                // Entries whose serial is null or a single NUL character are dropped before
                // rounding and never become keys below.
                paramData = RoundDeviceParamValues(_connectionManager.ConnectedDevice.GetListData().Where(x => x.DeviceSerialNumber != "\0" && x.DeviceSerialNumber != null).ToList());

                if (!paramData.Any())
                    return null;
            }
            catch
            {
                return null;
            }

            // This runs outside the try, so an exception while building the dictionary reaches the
            // caller. Time comes from the first entry alone, so if entries carry different
            // LogDateTime values the others do not affect it.
            var measurement = new MultiSensorParameterMeasurement
                {
                    Time = paramData.First().LogDateTime,
                    SensorParameterMeasurements = paramData.Select(
                        param => new KeyValuePair<SensorParameter, double>(
                                     new SensorParameter(param.ParamCode, param.DeviceSerialNumber),
                                     (double)param.DataValue))
                                                           .ToDictionary()
                };

            return measurement;
        }

        /// <summary>
        /// Returns new copies rather than changing the inputs, carrying over only the five fields
        /// set below. Each value is formatted by the precision service for its parameter code and
        /// parsed back to float; float.Parse reads with the current culture, so the formatted text
        /// must suit it, and a parse failure throws, which GetMultiSensorParameterMeasurement turns
        /// into null.
        /// </summary>
        private List<DeviceParamData> RoundDeviceParamValues(IEnumerable<DeviceParamData> inputData)
        {
            var data = new List<DeviceParamData>();
            var paramCodeUnitPrecisionService = new L3ParamCodeUnitPrecisionService();

            foreach (DeviceParamData deviceParamData in inputData)
            {
                var dev = new DeviceParamData
                {
                    DeviceSerialNumber = deviceParamData.DeviceSerialNumber,
                    LogDateTime = deviceParamData.LogDateTime,
                    ParamCode = deviceParamData.ParamCode,
                    PortId = deviceParamData.PortId,
                    DataValue = float.Parse(paramCodeUnitPrecisionService.Format(deviceParamData.DataValue, deviceParamData.ParamCode))
                };

                data.Add(dev);
            }
            return data;
        }
    }
}
