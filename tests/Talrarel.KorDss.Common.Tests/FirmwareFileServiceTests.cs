/*
 * Tests the firmware file lookup against a temporary folder of empty files whose names carry the
 * device and the version. The constructor creates a uniquely named folder and a service over it,
 * and Dispose deletes the folder with its contents, so each test starts with the same fresh files.
 * The cases cover choosing the newest version by comparing its parts as numbers, choosing ProODO
 * files by the device's current firmware, and empty results when nothing fits.
 */
using System;
using System.IO;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Xunit;

namespace Talrarel.KorDss.Common.Tests
{
    /// <summary>
    /// The newest firmware file for each device, from files made in a scratch folder.
    /// </summary>
    public class FirmwareFileServiceTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the folder name keeps folders from different runs apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "kordss-fw-" + Guid.NewGuid().ToString("N"));
        private readonly FirmwareFileService _service;

        public FirmwareFileServiceTests()
        {
            Directory.CreateDirectory(_folder);
            // Names in the same family differ only in the last version part, 9 against 12 and 9
            // against 10. A plain text comparison would pick the wrong file in both cases.
            foreach (var name in new[]
                     {
                         "603725-01REF_Firmware_CT_1_0_0_0_0_9.ExoSensor",
                         "603725-01REF_Firmware_CT_1_0_0_0_0_12.ExoSensor",
                         "603725-01REF_Firmware_PH_9_0_0_0_0_0.ExoSensor",
                         "65100-01REF_Firmware_ProODOprobe_1_2_0_0_0_5.hex",
                         "65100-02REF_Firmware_ProODOprobe_1_1_0_0_0_0.hex",
                         "603725-01REF_Firmware_Wiper_1_9.ExoSensor",
                         "603725-01REF_Firmware_Wiper_1_10.ExoSensor"
                     })
            {
                // The files are left empty because the tests depend only on their names.
                File.WriteAllText(Path.Combine(_folder, name), "");
            }

            _service = new FirmwareFileService(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void PicksTheHighestVersionOfTheDevicesOwnFiles()
        {
            // _12 wins over _9 because the parts compare as numbers; as text, "9" would sort after
            // "12".
            Assert.Equal("603725-01REF_Firmware_CT_1_0_0_0_0_12.ExoSensor", _service.GetLatestFileName(ProbeType.Conductivity, ""));
            // The version comes back with each part written as two digits, so 1_0_0_0_0_12 gives
            // 01.00.00.00.00.12.
            Assert.Equal("01.00.00.00.00.12", _service.GetLatestVersion(ProbeType.Conductivity, ""));
            // Versions of fewer parts are not padded: their parts still compare as numbers.
            Assert.Equal("603725-01REF_Firmware_Wiper_1_10.ExoSensor", _service.GetLatestFileName(ProbeType.Wiper, ""));
        }

        /// <summary>
        /// Device firmware 2.4 leads to the -01 file and 3.0.1 leads to the -02 file, even though
        /// the -01 file holds the higher version (1.2 against 1.1).
        /// </summary>
        [Theory]
        [InlineData("2.4", "65100-01REF_Firmware_ProODOprobe_1_2_0_0_0_5.hex")]
        [InlineData("3.0.1", "65100-02REF_Firmware_ProODOprobe_1_1_0_0_0_0.hex")]
        public void ProOdo_TakesTheFilesOfItsHardwareGeneration(string deviceFirmware, string expected)
        {
            Assert.Equal(expected, _service.GetLatestFileName(ProbeType.DODPC_proODO, deviceFirmware));
        }

        [Fact]
        public void NoPatternOrNoFile_GivesEmpty()
        {
            // Both the missing-pattern case and the missing-file case return an empty string
            // rather than null or an exception.
            Assert.Equal("", _service.GetLatestFileName(ProbeType.pHORP_Blue, ""));
            Assert.Equal("", _service.GetLatestVersion(ProbeType.EXO_Turbidity, ""));
        }
    }
}
