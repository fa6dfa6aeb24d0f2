using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.Common.Utilities;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class SensorSettingsTests
    {
        /// <summary>
        /// A sensor on a sonde port whose address is made from its serial number, as the program
        /// addresses sensors it knows by serial number.
        /// </summary>
        private static StandInDevice Plug(StandInRig rig, byte port, ProbeType type, string serialNumber)
        {
            // The address comes from SerialNumToAddress in device mode, so the sensor answers at
            // the address its serial number maps to.
            return rig.Sonde.Attach(port, new StandInDevice(UnitConversion.SerialNumToAddress(serialNumber, false), type, serialNumber));
        }

        [Fact]
        public void CtDepthAndTurbiditySettings_ReachTheSensorsAndReadBack()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                var ct = Plug(rig, 4, ProbeType.CT_Exo, "15C304004");
                var depth = Plug(rig, 5, ProbeType.DepthVented_Exo, "15D305005");
                var turbidity = Plug(rig, 6, ProbeType.Turb_Exo, "15E306006");
                // A cell constant of 5.0 is held on the CT beforehand. The readback below expects
                // 5, not the 0 in the model.
                ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));

                // Each apply call names its target sensor by serial number and reports success as
                // true.
                Assert.True(DeviceJob.Within(() => handheld.ApplyCTSettingsToSensor(new CTConfigModel(0f, CTReferenceTemp.Temp20, 1.875f, 0.64f), "15C304004")));
                Assert.True(DeviceJob.Within(() => handheld.ApplyDepthSettingsToSensor(new DepthConfigModel(41.5f, 0.25f, 120f, DucerMounting.Vented), "15D305005")));
                Assert.True(DeviceJob.Within(() => handheld.ApplyTurbiditySettingsToSensor(new TurbidityConfigModel(1f, 2f, 3f, 4f, 5f, 6f), "15E306006")));

                // The TDS factor 0.64 lands in register 17/234, and the reference temperature
                // Temp20 lands as the float 20 in 24/24.
                Assert.Equal(ElroLinFrame.BigEndian(0.64f), ct.Get(17, 234, null));
                Assert.Equal(ElroLinFrame.BigEndian(20f), ct.Get(24, 24, null));
                // Only the altitude is checked raw. Latitude, offset and mounting are checked
                // through GetDepthConfig below.
                Assert.Equal(ElroLinFrame.BigEndian(120f), depth.Get(34, 248, null));
                // The six turbidity values are stored back to back as big-endian floats, in model
                // order.
                Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 6f }.SelectMany(ElroLinFrame.BigEndian), turbidity.Get(22, 10, null));
                var c = DeviceJob.Within(() => handheld.GetCtConfig(ct.Address));
                Assert.Equal(new { Cell = 5f, Reference = CTReferenceTemp.Temp20, SpCond = 1.875f, Tds = 0.64f },
                    new { Cell = c.CellConstant, Reference = c.SpCondReferenceTemp, c.SpCond, Tds = c.TdsConv });
                var d = DeviceJob.Within(() => handheld.GetDepthConfig(depth.Address));
                Assert.Equal(new { Latitude = 41.5f, Offset = 0.25f, Altitude = 120f, Mounting = DucerMounting.Vented },
                    new { Latitude = d.LatitudeDegrees, Offset = d.OffsetMeters, Altitude = d.AltitudeMeters, d.Mounting });
                Assert.Equal(6f, DeviceJob.Within(() => handheld.GetTurbidityConfig(turbidity.Address)).C6);
            }
        }

        [Fact]
        public void OdoCapSettings_ReachTheExoSensorAndTheHandheld_AndReadBack()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                var odo = Plug(rig, 4, ProbeType.ODO_Exo, "15D304004");
                // Before the cap is applied, the ODO holds the three floats 0.5, 0 and 2 under
                // 9/5.
                odo.Hold(9, 5, new[] { 0.5f, 0f, 2f }.SelectMany(ElroLinFrame.BigEndian).ToArray());
                var cap = new OdoMembraneConfigModel(null, 0f, "12A345678", "1:2:3:4:5:6:7:8:9:10:11:12:13:14:15:16", "63:128:0:0", "17:18:19:20:21:22:23:24", true);

                Assert.True(DeviceJob.Within(() => handheld.ApplyExoODOSensorCapSettingsToSensor(cap, "15D304004")));
                Assert.True(DeviceJob.Within(() => handheld.ApplyProODOSensorCapSettingsToSensor(cap)));

                // Applying the cap changes only the middle value, to 1. The first and third keep
                // what was held.
                Assert.Equal(new[] { 0.5f, 1f, 2f }.SelectMany(ElroLinFrame.BigEndian), odo.Get(9, 5, null));
                // The cap string 63:128:0:0 arrives as the bytes 0x3F 0x80 0 0, which is the
                // big-endian float 1.0.
                Assert.Equal(new byte[] { 0x3F, 0x80, 0, 0 }, odo.Get(8, 247, null));
                // The Pro ODO call writes the cap's ConvertedCapCoefs to the handheld itself,
                // under 0xFF00/0x66.
                Assert.Equal(cap.ConvertedCapCoefs.SelectMany(ElroLinFrame.BigEndian), rig.Handheld.Get(0xFF00, 0x66, null));
                var exo = DeviceJob.Within(() => handheld.GetExoOdoMembraneConfig(odo.Address));
                var pro = DeviceJob.Within(() => handheld.GetProOdoMembraneConfig());
                Func<OdoMembraneConfigModel, string[]> ks = m => new[] { m.KFixed, m.K1, m.K2, m.K3, m.K4, m.K5, m.K6, m.K7, m.KC };
                // Read back from the EXO sensor, every K string matches the cap as written.
                Assert.Equal(ks(cap), ks(exo));
                // Read back from the handheld, KFixed is not compared, and the remaining strings
                // match ignoring case.
                Assert.Equal(ks(cap).Skip(1), ks(pro).Skip(1), StringComparer.OrdinalIgnoreCase);
            }
        }
    }
}
