using System;
using System.IO;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Instrument.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// The Instrument ribbon's firmware update, down to the stand-in handheld.
    /// </summary>
    [Collection("data folder")]
    public class FirmwareUpdateTests
    {
        [Fact]
        public void UpdateFirmwareIsOffUntilConnected_TellsWhenAllIsUpToDate_AndOtherwiseUpdatesTheHandheld()
        {
            using (var rig = new InstrumentRig())
            {
                var command = rig.Container.Resolve<InstrumentRibbonTabViewModel>().UpdateDeviceFirmwareCmd;
                var offBeforeConnecting = !command.CanExecute(null);
                var connectionManager = rig.Connect();
                var completed = new ManualResetEvent(false);
                connectionManager.FirmwareUpdateCompleteEvent += device => completed.Set();
                Action execute = () => DeviceJob.Within(() =>
                {
                    command.Execute(null);
                    return 0;
                });

                // With no newer file the ribbon tells so; with a newer handheld image it runs the
                // connection manager's update in the background.
                execute();
                File.WriteAllLines(Path.Combine(CommonConst.FirmwareDirectoryPath, "L3_handheld_2.1.7.hex"), FirmwareImages.Lines(FirmwareImages.Handheld217));
                execute();

                Assert.True(offBeforeConnecting);
                Assert.True(completed.WaitOne(TimeSpan.FromSeconds(60)), "the firmware update did not end");
                Assert.Equal(new ushort[] { 2, 1, 7 }, rig.Handheld.FirmwareVersion);
                Assert.Equal(new[] { rig.Container.Resolve<IInstrumentTranslations>().AllDevicesAlreadyHaveUpdatedFirmwarePressOKToContinue, rig.Container.Resolve<IShellTranslations>().UpdatingOfAllDevicesIsNowComplete },
                    rig.Services.Popups.OkMessages);
            }
        }
    }
}
