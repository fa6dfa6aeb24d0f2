using System.IO;
using System.Threading;
using KorDss.TestSupport;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// Firmware updates of the stand-in ProDSS handheld and the sensors behind it from the files in
    /// the firmware folder (the Instrument ribbon's tests update the handheld itself).
    /// </summary>
    [Collection("data folder")]
    public class FirmwareTests
    {
        /// <summary>
        /// An .ExoSensor image for version 9.0.0, as Intel HEX records: the boot code (its header
        /// E0EEEEEE and version, code, its end E1EEEEEE), then the application (header D0DDDDDD,
        /// version 9.0.0, the product code after its signature 78563412, code, end D1DDDDDD).
        /// </summary>
        private static readonly string[] ExoSensorVersion900 =
        {
            "100000" + "E0EEEEEE" + "010000000000" + "AAAAAAAAAAAA",
            "101000" + "0102030405060708090A0B0C" + "E1EEEEEE",
            "200000" + "D0DDDDDD" + "090000000000" + "78563412" + "000F00010001",
            "201400" + "1112131415161718191A1B1C" + "D1DDDDDD",
            "000001"
        };

        /// <summary>
        /// The name of an .ExoSensor file has six version parts, the sensor reports three: a newer
        /// file is offered, its boot code and then its application uploaded, and once the sensor
        /// reports the file's version it is offered nothing more.
        /// </summary>
        [Fact]
        public void EnsureAllFirmwareIsUpToDate_UpdatesAnExoSensorFromANewerSixPartFile_ThenFlagsItNoMore()
        {
            using (var rig = new ShellRig())
            {
                File.WriteAllLines(Path.Combine(CommonConst.FirmwareDirectoryPath, "603725-06REF_Firmware_ODO_9_0_0_0_0_0.ExoSensor"), FirmwareImages.Lines(ExoSensorVersion900));
                var connectionManager = rig.Connect();
                var completed = new ManualResetEvent(false);
                connectionManager.FirmwareUpdateCompleteEvent += device => completed.Set();

                Assert.True(connectionManager.DevicesNeedFirmwareUpdate);
                connectionManager.EnsureAllFirmwareIsUpToDate(false);

                ShellRig.Await(completed, 60, "the firmware update did not end");
                Assert.Equal(new ushort[] { 9, 0, 0 }, rig.Odo.FirmwareVersion);
                Assert.False(connectionManager.DevicesNeedFirmwareUpdate);
                Assert.Equal(rig.Container.Resolve<IShellTranslations>().UpdatingOfAllDevicesIsNowComplete, Assert.Single(rig.Popups.OkMessages));
            }
        }

        [Fact]
        public void EnsureAllFirmwareIsUpToDate_SendsNothing_WhenNoFileIsNewer()
        {
            using (var rig = new ShellRig())
            {
                rig.Handheld.FirmwareVersion = new ushort[] { 3, 0, 0 };
                File.WriteAllLines(Path.Combine(CommonConst.FirmwareDirectoryPath, "L3_handheld_2.1.7.hex"), FirmwareImages.Lines(FirmwareImages.Handheld217));
                var connectionManager = rig.Connect();
                var completed = 0;
                connectionManager.FirmwareUpdateCompleteEvent += device => completed++;

                Assert.False(connectionManager.DevicesNeedFirmwareUpdate);
                connectionManager.EnsureAllFirmwareIsUpToDate(false);

                Assert.Equal(1, completed);
                Assert.Equal(new ushort[] { 3, 0, 0 }, rig.Handheld.FirmwareVersion);
            }
        }
    }
}
