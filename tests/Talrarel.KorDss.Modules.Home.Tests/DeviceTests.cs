using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.Domain;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The attached handheld through the module's device hub and the device model that each item of
    /// the home screen's panel stands on, with the shell's connection manager, sync and QC monitor
    /// behind them. The panel and its items need WPF.
    /// </summary>
    public class DeviceTests
    {
        private static IHandheldDeviceModel ConnectedModel(HomeRig rig)
        {
            var model = rig.Container.Resolve<IHandheldDeviceModelFactory>().Create(rig.PlugIn());
            model.Connect();
            DeviceJob.WaitUntil(() => model.IsConnected, "the handheld did not connect");
            return model;
        }

        /// <summary>
        /// Detaching is not run: the hub takes a device out of its list by Equals, which Mono's
        /// WindowsBase DependencyObject does not answer.
        /// </summary>
        [Fact]
        public void AttachedHandheld_JoinsTheHub_Disconnected_WithItsUnitId()
        {
            using (var rig = new HomeRig())
            {
                var device = rig.PlugIn();

                Assert.Equal("Lake Station", device.UnitID);
                Assert.False(device.IsConnected);
                Assert.Single(rig.Container.Resolve<IDeviceHub>().Devices);
            }
        }

        [Fact]
        public void Connect_ConnectsTheHandheld_AndDisconnect_MarksItDisconnected()
        {
            using (var rig = new HomeRig())
            {
                var model = ConnectedModel(rig);
                var connectionManager = rig.Container.Resolve<IConnectionManager>();

                Assert.Equal(rig.Handheld.SerialNumber, connectionManager.GetCurrentlyConnectedSerialNumber());
                Assert.False(model.IsConnecting);
                model.Disconnect();
                Assert.False(model.IsConnected);
                Assert.False(connectionManager.IsConnected);
            }
        }

        [Fact]
        public void AutomaticConnection_ConnectsTheHandheldWhenItIsAttached()
        {
            using (var rig = new HomeRig(autoConnect: true))
            {
                var device = rig.PlugIn();

                DeviceJob.WaitUntil(() => device.IsConnected, "the attached handheld was not connected");
            }
        }

        [Fact]
        public void Download_RunsTheSyncToItsEnd_AndMarksTheDeviceSynced()
        {
            using (var rig = new HomeRig())
            {
                var exports = Directory.CreateDirectory(Path.Combine(rig.Data.Path, "Exports")).FullName;
                rig.Container.Resolve<ISettingsManager>().ExportDirectory = exports;
                // As the shell's start-up registers the CSV sync when its service setting is on.
                rig.Container.Resolve<SyncCsvService>().Register();
                rig.Handheld.Files.Write(@"a:\data", "survey.csv", Encoding.ASCII.GetBytes("Date,Temp\r\n2024-05-01,21.5\r\n"));
                var model = ConnectedModel(rig);

                model.DownloadDataAsync();

                DeviceJob.WaitUntil(() => model.SyncState == HandheldSyncingState.Complete, "the sync did not end");
                Assert.Equal("Date,Temp\r\n2024-05-01,21.5\r\n", File.ReadAllText(Path.Combine(exports, "survey.csv")));
            }
        }

        [Fact]
        public void CancelDownload_EndsTheSyncAsCanceled()
        {
            using (var rig = new HomeRig())
            {
                var model = ConnectedModel(rig);
                model.DownloadDataAsync();
                DeviceJob.WaitUntil(() => model.SyncState == HandheldSyncingState.InProgress, "no sync started");

                model.CancelDownloadDataAsync();

                DeviceJob.WaitUntil(() => model.SyncState == HandheldSyncingState.Canceled, "the sync did not end as canceled");
            }
        }

        /// <summary>
        /// What a panel item shows of the QC monitor: the lesser score of every list that names its
        /// handheld. Entries with no QC record (the handheld's barometer, a sensor's derived
        /// parameters) are NotStarted, which the lesser-score rule passes over, so the sensor's score
        /// is shown.
        /// </summary>
        [Fact]
        public void QcMonitor_TellsTheConnectedHandheldsScore_AndATickTellsOfARecalibration()
        {
            using (var rig = new HomeRig())
            {
                var time = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, time, true, QcScore.Good);
                var notifier = rig.Container.Resolve<IQCScoreNotifier>();
                var begun = new List<string>();
                var scores = new BlockingCollection<QcScore>();
                Action<List<DeviceMapInformation>> shown = list =>
                {
                    if (list.Any(entry => entry.MfgSerialNumber == rig.Handheld.SerialNumber))
                    {
                        scores.Add(new QcScoreComparisonProvider().GetLesserQcScore(list.Select(entry => entry.QCScore).ToList()));
                    }
                };
                notifier.BeginQCScoreUpdate += serialNumber => begun.Add(serialNumber);
                notifier.NewQCScoreAvailableEvent += list => shown(list);
                notifier.UpdateToQCScoreEvent += list => shown(list);

                ConnectedModel(rig);
                Assert.True(scores.TryTake(out var score, TimeSpan.FromSeconds(20)), "no QC list was told on connecting");
                Assert.Equal(QcScore.Good, score);
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, time.AddDays(1), false, QcScore.Bad);
                rig.Services.Timers.Tick();

                Assert.True(scores.TryTake(out score, TimeSpan.FromSeconds(20)), "a tick told of no QC update");
                Assert.Equal(QcScore.Bad, score);
                Assert.Equal(new[] { rig.Handheld.SerialNumber }, begun);
            }
        }
    }
}
