/*
 * Checks DeviceDataProvider against a HandheldRig. It reads one live multi-sensor measurement and
 * one handheld state, then checks that ProODO detection follows the rig's route table. Every call
 * that reaches the device runs inside DeviceJob.Within, and each test disposes its own rig.
 */
using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.ZenteNo.Services;
using Xunit;

namespace Talrarel.KorDss.ZenteNo.Tests
{
    public class DeviceDataProviderTests
    {
        [Fact]
        public void LiveMeasurementAndHandheldState_ReflectTheStandInsRoundedReadingsAndProbes()
        {
            using (var rig = new HandheldRig())
            {
                var provider = new DeviceDataProvider(rig);

                // Readings are keyed by SensorParameter, a parameter code paired with the serial
                // number of the probe that gave it.
                var values = DeviceJob.Within(() => provider.GetMultiSensorParameterMeasurement()).SensorParameterMeasurements;
                var state = DeviceJob.Within(() => provider.GetHandheldState("Morning", "Ann", new Site { Name = "North Pier" }, new DateTime(2024, 5, 1)));

                // The rig's CT reports 21.456, so 21.5 means the provider rounded it to one
                // decimal.
                Assert.Equal(21.5, values[new SensorParameter(ParamCode.Temp_C, "15C301001")], 3);
                Assert.Equal(98.5, values[new SensorParameter(ParamCode.ODOSat, "15D302002")], 3);
                // The barometer value comes from the handheld itself, not from a probe on the
                // sonde.
                Assert.Equal(760, values[new SensorParameter(ParamCode.Baro_mmHg, "15H100123")], 3);
                Assert.Equal("15S200456", state.SondeSerialNumber);
                // Site and technician are copied from the arguments. The folder tag is set by the
                // provider, not taken from any argument.
                Assert.Equal(new[] { "North Pier", "Ann", "KorDSS" }, new[] { state.Site.Name, state.TechnicanName, state.FolderTag });
                // Ordering by serial puts the CT, ODO and handheld probes in that order. Because
                // the expected array has exactly three entries, the sonde's own serial is not
                // among the sensor states.
                Assert.Equal(new[] { ProbeType.CT_Exo, ProbeType.ODO_Exo, ProbeType.Handheld_Exo }, state.SensorStates.OrderBy(s => s.SerialNumber).Select(s => s.ProbeType).ToArray());
                Assert.Contains(ParamCode.Cond_us_cm, state.SensorStates.Single(s => s.SerialNumber == "15C301001").Parameters);
            }
        }

        [Fact]
        public void IsProOdoConnected_TurnsTrueOnceAProOdoIsRouted()
        {
            using (var rig = new HandheldRig())
            {
                var provider = new DeviceDataProvider(rig);
                Assert.False(provider.IsProODOConnected);

                // Port 3 of the sonde is left free by the rig for this probe.
                rig.Sonde.Attach(3, new StandInDevice(0x0303, ProbeType.ProODO_L3, "15P303003"));
                // The provider only sees the new probe after the route table is rebuilt, which is
                // why the first check is false.
                DeviceJob.Within(() => { rig.ConnectedDevice.UpdateRouteTable(); return 0; });

                Assert.True(provider.IsProODOConnected);
            }
        }
    }
}
