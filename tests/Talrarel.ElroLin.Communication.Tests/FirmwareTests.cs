using System;
using System.IO;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.IntelHex;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class FirmwareTests
    {
        private const string UpperAddress = "000004" + "0001";
        private const string AppStart = "101000" + "D0DDDDDD" + "020001000700" + "AAAAAAAAAAAA";
        private const string ProductCode = "102000" + "000F00010001" + "11223344556677889900";
        private const string Code = "103000" + "0102030405060708090A0B0C0D0E0F10";
        private const string AppEnd = "104000" + "1112131415161718191A1B1C" + "D1DDDDDD";
        private const string EndOfFile = "000001";

        /// <summary>
        /// An Intel HEX file of records given as address, type and data; the program's own record
        /// factory adds their byte counts and checksums.
        /// </summary>
        private static string HexFile(params string[] records)
        {
            var factory = new IntelHexRecordFactory();
            var path = Path.GetTempFileName();
            var lines = records.Select(r => factory.Create((r.Length / 2 - 3).ToString("X2"), r.Substring(0, 4), r.Substring(4, 2), r.Substring(6)));
            File.WriteAllText(path, string.Join(Environment.NewLine, lines));
            return path;
        }

        private static bool Update(IHandheld handheld, string hexFile)
        {
            var commanders = new CommonCommanderFactory(new PacketFactory(StandInRig.ClientAddress, new SequenceGenerator()));
            var updater = new DeviceFirmwareUpdater(new FirmwareUpdaterFactory(commanders, new DateTimeProvider(), new SleepService()));
            return DeviceJob.Within(() => updater.Update(handheld, handheld.Address, hexFile));
        }

        [Fact]
        public void Update_UploadsTheImageThroughTheBootLoader_AndTheHandheldRunsItsVersion()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();

                Assert.True(Update(handheld, HexFile(UpperAddress, AppStart, ProductCode, Code, AppEnd, EndOfFile)));

                Assert.Equal("2.1.7", DeviceJob.Within(() => handheld.GetFirmwareVersion(handheld.Address)));
                Assert.Equal(0, rig.Handheld.StatusByte);
            }
        }

        [Fact]
        public void Update_FailsWhenTheBootLoaderRefusesAPacketMidUpload()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                const string outsideTheApp = "200000" + "0102030405060708090A0B0C0D0E0F10";

                Assert.False(Update(handheld, HexFile(UpperAddress, AppStart, ProductCode, Code, outsideTheApp, AppEnd, EndOfFile)));

                Assert.Equal(new ushort[] { 2, 0, 3 }, rig.Handheld.FirmwareVersion);
            }
        }

        [Fact]
        public void UpdateLanguages_ReplacesTheHandheldsLanguageFilesWithThoseOfItsVersion()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
                File.WriteAllBytes(Path.Combine(folder.FullName, "en_12.lang"), Enumerable.Repeat((byte)'e', 100).ToArray());
                File.WriteAllBytes(Path.Combine(folder.FullName, "fr_12.lang"), new byte[] { (byte)'f' });
                File.WriteAllBytes(Path.Combine(folder.FullName, "de_11.lang"), new byte[] { (byte)'d' });
                rig.Handheld.Files.Write(@"a:\langs", "en_11.lang", new byte[] { 1 });
                rig.Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });

                DeviceJob.Within(() => { handheld.UpdateLanguages(folder); return 0; });

                Assert.Equal(new[] { "en_12.lang", "fr_12.lang" }, rig.Handheld.Files.Names(@"a:\langs"));
                Assert.Equal(Enumerable.Repeat((byte)'e', 100), rig.Handheld.Files.Read(@"a:\langs", "en_12.lang"));
                folder.Delete(true);
            }
        }
    }
}
