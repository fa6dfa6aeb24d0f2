/*
 * Syncs a handheld through the connection manager with the shell's bitmap and CSV sync services
 * registered, then checks the export folder, the files left on the device and the order of the
 * SyncEnded events. SyncRig builds each rig in the state the shell's start-up leaves. It turns
 * both auto-downloads on, sets the export folder and whether measurement data is deleted, puts one
 * bitmap, one CSV and one text file in a:\data, and registers both services. Each test blocks on
 * an event set from a sync callback, and ShellRig.Await fails the test after 20 seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// Syncs of the stand-in handheld with the shell's bitmap and CSV sync services registered, their
    /// service settings on.
    /// </summary>
    [Collection("data folder")]
    public class SyncTests
    {
        /// <summary>
        /// deleteFromDevice becomes EnableMeasurementDataDeletion. The caller owns the returned rig
        /// and must dispose it.
        /// </summary>
        private static ShellRig SyncRig(bool deleteFromDevice)
        {
            var rig = new ShellRig();
            // The file is written before IServiceSettingsProvider is resolved below, and the
            // assertion there confirms both settings read back as on.
            File.WriteAllText(Path.Combine(rig.Data.Path, "ServiceSettings.config"), "ShouldAutoDownloadBitmaps:true\nShouldAutoDownloadCsvs:true\n");
            var settings = rig.Container.Resolve<ISettingsManager>();
            // Creating the export folder under the rig's data folder lets the tests build export
            // paths from rig.Data.Path.
            settings.ExportDirectory = Directory.CreateDirectory(Path.Combine(rig.Data.Path, "Exports")).FullName;
            settings.EnableMeasurementDataDeletion = deleteFromDevice;
            // notes.txt is the control file: neither service should copy it or delete it from the
            // device.
            rig.Handheld.Files.Write(@"a:\data", "screen.bmp", new byte[] { 0x42, 0x4D, 1, 2, 3 });
            rig.Handheld.Files.Write(@"a:\data", "survey.csv", Encoding.ASCII.GetBytes("Date,Temp\r\n2024-05-01,21.5\r\n"));
            rig.Handheld.Files.Write(@"a:\data", "notes.txt", Encoding.ASCII.GetBytes("kept"));
            // As the shell's start-up starts the sync services whose service setting is on.
            var serviceSettings = rig.Container.Resolve<IServiceSettingsProvider>();
            Assert.True(serviceSettings.ShouldAutoDownloadBitmaps && serviceSettings.ShouldAutoDownloadCsvs);
            // Both services are registered here as the start-up registers them, so a sync has two
            // handlers to wait for before it can complete.
            rig.Container.Resolve<SyncBitmapService>().Register();
            rig.Container.Resolve<SyncCsvService>().Register();
            return rig;
        }

        [Fact]
        public void StartSync_CopiesTheBitmapsAndCsvs_DeletesThemOnTheDevice_AndEndsOnceAllHandlersComplete()
        {
            using (var rig = SyncRig(deleteFromDevice: true))
            {
                var connectionManager = rig.Connect();
                var syncDataProvider = rig.Container.Resolve<ISyncDataProvider>();
                var starts = 0;
                var ends = new List<SyncEndedType>();
                var ended = new ManualResetEvent(false);
                // Interlocked is used because SyncStarted may be raised on a thread other than the
                // test's.
                syncDataProvider.SyncStarted += (device, files) => Interlocked.Increment(ref starts);
                syncDataProvider.SyncEnded += (type, device) => { ends.Add(type); ended.Set(); };

                Assert.True(connectionManager.StartSync());
                // This second StartSync arrives while the first sync runs. Its result is not
                // checked, but starts must stay 1 and ends must hold exactly one Completed.
                connectionManager.StartSync();

                // A ManualResetEvent stays set, so a second SyncEnded would not block here. The
                // Single assertion below catches it instead.
                ShellRig.Await(ended, 20, "the sync did not end");
                var exports = Path.Combine(rig.Data.Path, "Exports");
                Assert.Equal(new byte[] { 0x42, 0x4D, 1, 2, 3 }, File.ReadAllBytes(Path.Combine(exports, "screen.bmp")));
                Assert.Equal("Date,Temp\r\n2024-05-01,21.5\r\n", File.ReadAllText(Path.Combine(exports, "survey.csv")));
                Assert.False(File.Exists(Path.Combine(exports, "notes.txt")));
                // With deletion on, the bitmap and the CSV are removed from the device, and only
                // the file no service handles remains.
                Assert.Equal(new[] { "notes.txt" }, rig.Handheld.Files.Names(@"a:\data"));
                Assert.Equal(1, starts);
                Assert.Equal(SyncEndedType.Completed, Assert.Single(ends));
            }
        }

        [Fact]
        public void StartSync_EndsTheSync_WhenTheHandheldCannotListItsFiles_SoTheNextSyncRuns()
        {
            using (var rig = SyncRig(deleteFromDevice: false))
            {
                var connectionManager = rig.Connect();
                var syncDataProvider = rig.Container.Resolve<ISyncDataProvider>();
                var ends = new List<SyncEndedType>();
                // An AutoResetEvent resets after each wait, so the same event times the failed
                // sync and the next one separately.
                var ended = new AutoResetEvent(false);
                syncDataProvider.SyncEnded += (type, device) => { ends.Add(type); ended.Set(); };

                // With communication off, the file listing fails. The sync must still end, here as
                // Canceled, or the second StartSync would find a sync still running.
                connectionManager.ConnectedDevice.DisableCommunication();
                connectionManager.StartSync();
                ShellRig.Await(ended, 20, "the failed sync did not end");
                connectionManager.ConnectedDevice.EnableCommunication();
                connectionManager.StartSync();
                ShellRig.Await(ended, 20, "the next sync did not end");

                // The order matters: the failed sync ends first as Canceled, then the retry
                // completes and exports the bitmap.
                Assert.Equal(new List<SyncEndedType> { SyncEndedType.Canceled, SyncEndedType.Completed }, ends);
                Assert.True(File.Exists(Path.Combine(rig.Data.Path, "Exports", "screen.bmp")));
            }
        }

        [Fact]
        public void CancelSync_EndsTheSyncAsCanceled_AndItsHandlersFinishingAfterwardsDoNotEndItAgain()
        {
            using (var rig = SyncRig(deleteFromDevice: false))
            {
                var connectionManager = rig.Connect();
                var syncDataProvider = rig.Container.Resolve<ISyncDataProvider>();
                var canceled = new ManualResetEvent(false);
                var slowHandlerDone = new ManualResetEvent(false);
                var ends = new List<SyncEndedType>();
                // This extra handler keeps the sync from completing until it reports.
                syncDataProvider.RegisterSyncHandler("slow");
                // The handler blocks inside SyncStarted until SyncCanceled fires, or for at most
                // 20 seconds. It then reports completion after the cancel, which is the late
                // finish under test.
                syncDataProvider.SyncStarted += (device, files) =>
                {
                    canceled.WaitOne(TimeSpan.FromSeconds(20));
                    syncDataProvider.SyncHandlerCompleted("slow");
                    slowHandlerDone.Set();
                };
                syncDataProvider.SyncCanceled += () => canceled.Set();
                syncDataProvider.SyncEnded += (type, device) => ends.Add(type);

                connectionManager.StartSync();
                connectionManager.CancelSync();

                ShellRig.Await(slowHandlerDone, 20, "the slow handler did not finish");
                // The pause gives a wrongly raised second SyncEnded time to arrive before the
                // assertion that only one Canceled end was seen.
                Thread.Sleep(1000);
                Assert.Equal(SyncEndedType.Canceled, Assert.Single(ends));
            }
        }
    }
}
