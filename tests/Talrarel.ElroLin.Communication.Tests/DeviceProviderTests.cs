using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class DeviceProviderTests
    {
        [Fact]
        public void Scan_ListsTheAttachedHandheldWithItsSerialNumberAndUnitId()
        {
            using (var rig = new StandInRig())
            {
                // Single makes the test fail unless the scan finds exactly one device.
                var found = DeviceJob.Within(() => rig.Provider.Scan()).Single();

                Assert.Equal("15H100123", found.MfgSerialNumber);
                Assert.Equal("Lake Station", found.UnitID);
                Assert.Equal(0x0100u, found.Address);
            }
        }

        [Fact]
        public void Scan_GivesAnEmptyUnitIdWhenTheHandheldRefusesIt()
        {
            using (var rig = new StandInRig())
            {
                rig.Handheld.UnitId = null;

                Assert.Equal(string.Empty, DeviceJob.Within(() => rig.Provider.Scan()).Single().UnitID);
            }
        }

        [Fact]
        public void CreateConnectedHandheld_AnswersFromTheDevice()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();

                Assert.Equal(0x0100u, handheld.Address);
                Assert.Equal("2.0.3", handheld.GetFirmwareVersion());
                // In the rig's default layout, 0x0200 answers as the sonde and 0x0301 as the CT
                // sensor, as these expectations show.
                var sonde = DeviceJob.Within(() => handheld.GetDescription(0x0200));
                Assert.Equal("15S200456", sonde.MfgSerialNumber);
                Assert.Equal(ProbeType.Exo2_Exo, sonde.Type);
                Assert.Equal("1.2", DeviceJob.Within(() => handheld.GetHardwareVersion(handheld.Address)));
                Assert.Equal(ProbeType.CT_Exo, DeviceJob.Within(() => handheld.GetDeviceType(0x0301)));
                Assert.True(DeviceJob.Within(() => handheld.IsSonde(0x0200)));
                Assert.Equal(StatusCode.OK, DeviceJob.Within(() => handheld.GetStatus(handheld.Address)));
            }
        }

        [Fact]
        public void CreateConnectedHandheld_GivesNullForAnUnknownSerialNumber()
        {
            using (var rig = new StandInRig())
            {
                // The scan runs first so that the lookup below happens after discovery. A serial
                // number the scan did not find gives null.
                DeviceJob.Within(() => rig.Provider.Scan());

                Assert.Null(rig.Provider.CreateConnectedHandheld("00X000000"));
            }
        }
    }
}
