using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// An Intel HEX file of the given records.
        /// </summary>
        private static string HexFile(IEnumerable<string> records)
        {
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, FirmwareImages.Lines(records));
            return path;
        }

        private static bool Update(IHandheld handheld, string hexFile)
        {
            // Packets are built with StandInRig.ClientAddress as their source, the same client
            // address FrameTests uses.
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

                Assert.True(Update(handheld, HexFile(FirmwareImages.Handheld217)));

                Assert.Equal("2.1.7", DeviceJob.Within(() => handheld.GetFirmwareVersion(handheld.Address)));
                // A status byte of 0 means the update left no status bit set on the handheld.
                Assert.Equal(0, rig.Handheld.StatusByte);
            }
        }

        [Fact]
        public void Update_FailsWhenTheBootLoaderRefusesAPacketMidUpload()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                // An extra record carrying 16 data bytes, which the test names as lying outside
                // the application. It is spliced in after the image's first four records so that
                // the refusal comes mid-upload.
                const string outsideTheApp = "200000" + "0102030405060708090A0B0C0D0E0F10";

                Assert.False(Update(handheld, HexFile(FirmwareImages.Handheld217.Take(4).Concat(new[] { outsideTheApp }).Concat(FirmwareImages.Handheld217.Skip(4)))));

                // After the refused upload the handheld still reports its previous version, 2.0.3.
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
                // The handheld reports language version 12 under 0xFF00/0x56. So only the _12
                // files are uploaded, de_11 is skipped, and the old en_11 is removed.
                rig.Handheld.Hold(0xFF00, 0x56, new byte[] { 0, 0, 0, 12 });

                DeviceJob.Within(() => { handheld.UpdateLanguages(folder); return 0; });

                Assert.Equal(new[] { "en_12.lang", "fr_12.lang" }, rig.Handheld.Files.Names(@"a:\langs"));
                // The 100-byte English file reads back byte for byte.
                Assert.Equal(Enumerable.Repeat((byte)'e', 100), rig.Handheld.Files.Read(@"a:\langs", "en_12.lang"));
                folder.Delete(true);
            }
        }
    }
}
