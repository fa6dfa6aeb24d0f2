/*
 * Keeps a list of per-sensor status entries for the connected device and publishes it through
 * events. A new route table or a device disconnect starts a background rebuild from the route
 * table and the network QC and calibration data, framed by BeginQCScoreUpdate and
 * NewQCScoreAvailableEvent. A ten-second timer starts a second worker that refreshes values on the
 * existing entries and raises UpdateToQCScoreEvent. The rebuild disables the timer so no
 * timer-driven update starts while it runs.
 */
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Domain.Exceptions;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Helpers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrarel.Logging;
using Talrarel.ElroLin.Communication;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Shell.Services
{
    public class QCScoreNotifier : IQCScoreNotifier
    {
        public event QCScoreAvailableEventHandler NewQCScoreAvailableEvent;
        public event QCScoreAvailableEventHandler UpdateToQCScoreEvent;
        public event BeginQCScoreUpdateEventHandler BeginQCScoreUpdate;
        /// <summary>
        /// Each rebuild replaces this list rather than clearing it; the update worker iterates
        /// whichever list the field holds when its loop starts.
        /// </summary>
        private List<DeviceMapInformation> _sensorMapList = new List<DeviceMapInformation>();
        private readonly IConnectionManager _connectionManager;
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;
        private readonly IDispatcherTimer _deviceMonitorTimer;
        private readonly IBackgroundWorker _backgroundWorker;

        public QCScoreNotifier(IConnectionManager connectionManager, IBackgroundWorkerFactory backgroundWorkerFactory, 
                        IAvailableParamCodeProvider availableParamCodeProvider, Helpers.IDispatcherTimerFactory timerFactory)
        {
            var newRouteTableBackroundWorker = backgroundWorkerFactory.Create();
             newRouteTableBackroundWorker.DoWork += (sender, args) =>
            {
                RefreshQCScore();
            };

            _connectionManager = connectionManager;
            _availableParamCodeProvider = availableParamCodeProvider;
            _connectionManager.NewRouteTableEvent += (routeInfo) =>
            {
                // A trigger arriving while a rebuild is running is dropped rather than queued, so
                // no second rebuild follows it.
                if (!newRouteTableBackroundWorker.IsBusy)
                    newRouteTableBackroundWorker.RunWorkerAsync();
            };

            // A disconnect also triggers a rebuild; if the device calls then throw a caught
            // exception before the list is built, subscribers receive an empty list.
            _connectionManager.DeviceDisconnectedEvent += ()=>
            {
                if (!newRouteTableBackroundWorker.IsBusy)
                    newRouteTableBackroundWorker.RunWorkerAsync();
            };
            _backgroundWorker = backgroundWorkerFactory.Create();
            _backgroundWorker.DoWork += UpdateCalOnDoWork;

            _deviceMonitorTimer = timerFactory.Create();
            _deviceMonitorTimer.Tick += DeviceMonitorTimerOnTick;
            // Ticks every ten seconds from construction onward; a tick while disconnected or while
            // the update worker is busy does nothing.
            _deviceMonitorTimer.Interval = TimeSpan.FromSeconds(10);
            _deviceMonitorTimer.Start();
        }

        private void DeviceMonitorTimerOnTick(object sender, EventArgs eventArgs)
        {
            if (!_connectionManager.IsConnected)
                return;

            if (!_backgroundWorker.IsBusy)
                _backgroundWorker.RunWorkerAsync();
        }

        private void UpdateCalOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            try
            {
                // Entries are changed in place, so subscribers still holding the list from an
                // earlier event see the new values.
                foreach (var sensor in _sensorMapList)
                {
                    sensor.FirmwareVersion = _connectionManager.ConnectedDevice.GetFirmwareVersion(sensor.Address);
                    // Handhelds get battery and logging space from device-level calls that take no
                    // address; bulkheads and sondes get only the firmware version.
                    if (TypeOfDevice.IsHandheld(sensor.DeviceType))
                    {
                        sensor.BatteryValue = _connectionManager.ConnectedDevice.GetBatteryLifeRemaining();
                        sensor.DiskSpace = _connectionManager.ConnectedDevice.GetRemainingLoggingSpace();
                    }
                    else if (!TypeOfDevice.IsBulkhead(sensor.DeviceType) && !TypeOfDevice.IsSonde(sensor.DeviceType))
                    {
                        // Both network tables are fetched again for each qualifying sensor and
                        // matched on address and parameter; a sensor with no match keeps its
                        // previous date or score.
                        var calInfos = _connectionManager.ConnectedDevice.GetNetworkCalibrationInfo();
                        var qcScores = _connectionManager.ConnectedDevice.GetNetworkQCScore();

                        var calInfo = calInfos.FirstOrDefault(p => p.DeviceAddress == sensor.Address && p.Parameter == sensor.Param);
                        var qcScore = qcScores.FirstOrDefault(p => p.DeviceAddress == sensor.Address && p.Parameter == sensor.Param);

                        if (calInfo != null)
                            sensor.CalibrationDate = calInfo.CalDateTime;

                        if (qcScore != null)
                            sensor.QCScore = qcScore.QCScoreResult;
                    }
                }

                // Raised only when the list has entries, and not at all if one of the caught
                // exceptions stops the loop.
                if (UpdateToQCScoreEvent != null && _sensorMapList.Count > 0)
                    UpdateToQCScoreEvent(_sensorMapList);
            }
            catch (CommandFailureException)
            {
                //Do not toss up. This logic is typically executed on a background thread.
            }
            catch (ConnectedDeviceNotAvailableException)
            {
                //Do not toss up. This logic is typically executed on a background thread.
            }
        }
        
        private void RefreshQCScore()
        {
            // Stops timer ticks during the rebuild; the finally block turns them back on whether
            // or not the rebuild fails.
            _deviceMonitorTimer.IsEnabled = false;
            // Cleared first so a rebuild that fails before the list is assembled publishes an
            // empty list instead of the previous entries.
            _sensorMapList = new List<DeviceMapInformation>();
            try
            {
                if (BeginQCScoreUpdate != null) 
                    BeginQCScoreUpdate(_connectionManager.ConnectedDevice.GetMfgSerialNumber());

                // Copies the current route info into an array so the query below works on a fixed
                // set of route entries.
                var routeCopy = new RouteInfo[_connectionManager.ConnectedDevice.CurrentRouteInfo.Count];
                var qcScoreNetwork = _connectionManager.ConnectedDevice.GetNetworkQCScore();                
                var calInfoNetwork = _connectionManager.ConnectedDevice.GetNetworkCalibrationInfo();
                _connectionManager.ConnectedDevice.CurrentRouteInfo.CopyTo(0, routeCopy, 0, _connectionManager.ConnectedDevice.CurrentRouteInfo.Count);
                // Emits one entry per route entry and available parameter: a device reporting
                // parameters A, B and C, where only A and C are in AvailableParams, yields two
                // entries.
                _sensorMapList = routeCopy.SelectMany(deviceRouteEntry => deviceRouteEntry.AvailParams,
                    (deviceRouteEntry, deviceParms) => new { deviceRouteEntry, deviceParms })
                    .Where(e => _availableParamCodeProvider.AvailableParams.Contains(e.deviceParms))
                    .Select(e =>
                        new DeviceMapInformation(
                            _connectionManager.ConnectedDevice,
                            e.deviceRouteEntry,
                            e.deviceParms,
                            e.deviceRouteEntry.RouteTableInfo.Port,
                            qcScoreNetwork,
                            calInfoNetwork)).ToList();

                ManauallyAddBulkheadToSensorMapListIfNotExists(routeCopy, ref _sensorMapList);
            }
            catch (ConnectedDeviceNotAvailableException)
            {
                //This is an exceptional case that we don't expect to be getting. I'm just trapping it for good measure.
            }
            catch (RouteTableNotAvailableException)
            {
                //This is also an exceptional case that we don't expect to be getting. I'm just trapping it for good measure.
            }
            catch (CommunicationFailureException)
            {
            }
            finally
            {
                _deviceMonitorTimer.IsEnabled = true;
            }
            
            // Sits after the finally block, so it also fires after one of the caught exceptions,
            // carrying whatever list was assigned by then.
            if (NewQCScoreAvailableEvent != null)
                NewQCScoreAvailableEvent(_sensorMapList);
        }

        private void ManauallyAddBulkheadToSensorMapListIfNotExists(IEnumerable<RouteInfo> routeCopy, ref List<DeviceMapInformation> deviceMapList)
        {
            RouteInfo nothingBehindDevice = routeCopy.FirstOrDefault(p => TypeOfDevice.IsBulkhead(p.DeviceInfo.DeviceType));
            if (nothingBehindDevice == null)
                return;

            DeviceMapInformation nothingBehindSensor = deviceMapList.FirstOrDefault(x => TypeOfDevice.IsBulkhead(x.DeviceType));

            // A bulkhead already present through its parameters is left as it is, so no duplicate
            // is added.
            if (nothingBehindSensor != null)
                return;
            
            // These device queries run inside RefreshQCScore's try block; if one throws a caught
            // exception, no bulkhead entry is added, but the list is still published.
            var deviceType = _connectionManager.ConnectedDevice.GetDeviceType(nothingBehindDevice.RouteTableInfo.Address);
            var firmwareVersion = _connectionManager.ConnectedDevice.GetFirmwareVersion(nothingBehindDevice.RouteTableInfo.Address);
            var hardwareVersion = _connectionManager.ConnectedDevice.GetHardwareVersion(nothingBehindDevice.RouteTableInfo.Address);
            var mfgSerialNumber = _connectionManager.ConnectedDevice.GetMfgSerialNumber(nothingBehindDevice.RouteTableInfo.Address);

            // The entry gets a fixed battery of 100, parent port 1 and a Good QC score rather than
            // values read from the device; the other fields come from the queries above.
            var deviceMapInformation = new DeviceMapInformation
            {
                Address = nothingBehindDevice.RouteTableInfo.Address,
                BatteryValue = 100,
                ParentPort = 1,
                DeviceType = deviceType,
                FirmwareVersion = firmwareVersion,
                HardwareVersion = hardwareVersion,
                MfgSerialNumber = mfgSerialNumber,
                QCScore = QcScore.Good
            };

            deviceMapList.Add(deviceMapInformation);
        }
    }
}
