/*
 * Reads live readings from a handheld on the rig's bus with GetListData, after its route table is
 * updated. Each device call runs through DeviceJob.Within, so a hung call fails the test after 20
 * seconds.
 */
using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class LiveReadingsTests
    {
        [Fact]
        public void GetListData_ReturnsTheReadingsWithTheirDerivedUnitsAndSensorSerials()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                // The lambda returns 0 only because Within needs a result. The route table is
                // updated before any read.
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });
                // 25 °C on the sensor should give 77 °F (25 × 9 / 5 + 32) as its derived reading.
                rig.Ct.Parameters[0].Value = 25f;

                var readings = DeviceJob.Within(() => handheld.GetListData());

                var values = readings.ToDictionary(r => r.ParamCode, r => r.DataValue);
                // Both sides are sorted, so the order in which readings arrive does not matter.
                // Each base reading appears beside its derived unit.
                Assert.Equal(new[] { ParamCode.Baro_mmHg, ParamCode.Baro_mbar, ParamCode.Temp_C, ParamCode.Temp_F, ParamCode.Cond_us_cm, ParamCode.Cond_ms_cm, ParamCode.ODOSat, ParamCode.Ph }.OrderBy(c => c), values.Keys.OrderBy(c => c));
                Assert.Equal(25f, values[ParamCode.Temp_C]);
                // Derived values are compared to 3 and 5 decimal places, which tolerates float
                // rounding in the conversions.
                Assert.Equal(77f, values[ParamCode.Temp_F], 3);
                Assert.Equal(0.35f, values[ParamCode.Cond_ms_cm], 5);
                Assert.Equal(7.25f, values[ParamCode.Ph]);
                // One derived reading and one barometer reading are each checked against the
                // serial of the sensor that gives them.
                Assert.Equal("15C301001", readings.Single(r => r.ParamCode == ParamCode.Temp_F).DeviceSerialNumber);
                Assert.Equal("15H100123", readings.Single(r => r.ParamCode == ParamCode.Baro_mmHg).DeviceSerialNumber);
            }
        }

        [Fact]
        public void GetListData_GivesAnEmptyList_WhenTheReadFails()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });
                // Unplugging the port after the route table is built makes the read fail, and
                // GetListData must return an empty list rather than throw.
                rig.Bus.Unplug("COM7");

                Assert.Empty(DeviceJob.Within(() => handheld.GetListData()));
            }
        }
    }
}
