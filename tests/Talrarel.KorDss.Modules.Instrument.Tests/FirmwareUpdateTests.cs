using System;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// An application image for version 2.1.7 as Intel HEX records (address, type and data;
        /// the byte count and checksum are added): the upper address, the application header
        /// (signature, version, then filler), the product code, code and the application end.
        /// </summary>
        private static readonly string[] Version217 =
        {
            "000004" + "0001",
            "101000" + "D0DDDDDD" + "020001000700" + "AAAAAAAAAAAA",
            "102000" + "000F00010001" + "11223344556677889900",
            "103000" + "0102030405060708090A0B0C0D0E0F10",
            "104000" + "1112131415161718191A1B1C" + "D1DDDDDD",
            "000001"
        };

        private static string Record(string fields)
        {
            var bytes = Enumerable.Range(0, fields.Length / 2).Select(index => Convert.ToByte(fields.Substring(2 * index, 2), 16)).ToList();
            bytes.Insert(0, (byte)(bytes.Count - 3));
            return ":" + string.Concat(bytes.Select(value => value.ToString("X2"))) + ((byte)-bytes.Sum(value => value)).ToString("X2");
        }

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
                File.WriteAllLines(Path.Combine(CommonConst.FirmwareDirectoryPath, "L3_handheld_2.1.7.hex"), Version217.Select(Record));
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
