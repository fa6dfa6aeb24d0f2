using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.ElroLin.Communication.Commands;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class HandheldSettingsTests
    {
        [Fact]
        public void SettingsWritten_ReadBack_AndChangeTheHandheldsBytes()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();

                // The lambda returns 0 only because DeviceJob.Within takes a function with a
                // result.
                DeviceJob.Within(() =>
                {
                    handheld.SetSamplingMode(SamplingMode.Grab);
                    handheld.SetPasswordProtectCalibration(true);
                    handheld.SetUserSalinity(35.5f);
                    handheld.SetSamplePeriod(300);
                    handheld.SetName("Pier 4");
                    return 0;
                });

                // SetSamplingMode(Grab) is expected to read back as Manual. Every other setting
                // reads back exactly as written.
                Assert.Equal(new { Sampling = SamplingMode.Manual, Protect = true, Salinity = 35.5f, Period = 300, Name = "Pier 4" },
                    DeviceJob.Within(() => new
                    {
                        Sampling = handheld.GetSamplingMode(),
                        Protect = handheld.GetPasswordProtectCalibration(),
                        Salinity = handheld.GetUserSalinity(),
                        Period = handheld.GetSamplePeriod(),
                        Name = handheld.GetName()
                    }));
                Assert.Equal(new byte[] { 1 }, rig.Handheld.Get(0xFF00, 185, null));
                Assert.Equal(new byte[] { 1 }, rig.Handheld.Get(0xFF00, 146, null));
                // Salinity is stored as a big-endian 32-bit float.
                Assert.Equal(ElroLinFrame.BigEndian(35.5f), rig.Handheld.Get(0xFF00, 147, null));
                // The sample period 300 is stored as the big-endian 16-bit value 0x012C.
                Assert.Equal(new byte[] { 0x01, 0x2C }, rig.Handheld.Get(0xFF00, 0x5A, null));
                Assert.Equal("Pier 4", rig.Handheld.UnitId);
            }
        }
    }
}
