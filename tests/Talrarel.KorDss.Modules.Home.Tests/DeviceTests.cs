using System.IO;
using System.Text;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Home.Domain;
using Talrarel.KorDss.Modules.Home.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// The attached handheld through the module's device hub and the device model its panel item
    /// stands on, with the shell's connection manager and sync behind them.
    /// </summary>
    public class DeviceTests
    {
        private static IHandheldDeviceModel ConnectedModel(HomeRig rig)
        {
            var model = rig.Container.Resolve<IHandheldDeviceModelFactory>().Create(rig.PlugIn());
            model.Connect();
            HomeRig.WaitUntil(() => model.IsConnected, "the handheld did not connect");
            return model;
        }

        /// <summary>
        /// Leaving is tested on the panel: under Mono no DependencyObject leaves a list.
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

                HomeRig.WaitUntil(() => device.IsConnected, "the attached handheld was not connected");
            }
        }

        [Fact]
        public void Download_RunsTheSyncToItsEnd_AndMarksTheDeviceSynced()
        {
            using (var rig = new HomeRig(syncCsvs: true))
            {
                rig.Handheld.Files.Write(@"a:\data", "survey.csv", Encoding.ASCII.GetBytes("Date,Temp\r\n2024-05-01,21.5\r\n"));
                var model = ConnectedModel(rig);

                model.DownloadDataAsync();

                HomeRig.WaitUntil(() => model.SyncState == HandheldSyncingState.Complete, "the sync did not end");
                Assert.True(File.Exists(Path.Combine(rig.DataPath, "Exports", "survey.csv")));
            }
        }

        [Fact]
        public void CancelDownload_EndsTheSyncAsCanceled()
        {
            using (var rig = new HomeRig())
            {
                var model = ConnectedModel(rig);
                model.DownloadDataAsync();
                HomeRig.WaitUntil(() => model.SyncState == HandheldSyncingState.InProgress, "no sync started");

                model.CancelDownloadDataAsync();

                HomeRig.WaitUntil(() => model.SyncState == HandheldSyncingState.Canceled, "the sync did not end as canceled");
            }
        }
    }
}
