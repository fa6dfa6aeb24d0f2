using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talrarel.Common.Enums;
using Talrarel.Common.Models;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.Instrument.Models;
using Talrarel.KorDss.Modules.Instrument.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// The instrument map as the network manager keeps it, fed by the QC score notifier of the
    /// connected stand-in network the way the map view model (which needs WPF) feeds it: a new
    /// list rebuilds the map, an update is applied through the dispatcher.
    /// </summary>
    [Collection("data folder")]
    public class NetworkMapTests
    {
        [Fact]
        public void TheMapShowsTheNetworkWithScoresCalibrationsAndSensorSettings_AndATickBringsLowerScoresAndNewDates()
        {
            using (var rig = new InstrumentRig())
            {
                var manager = rig.Container.Resolve<NetworkManager>();
                var dispatcher = rig.Container.Resolve<IDispatcher>();
                var notifier = rig.Container.Resolve<IQCScoreNotifier>();
                var built = new ManualResetEvent(false);
                var updated = new ManualResetEvent(false);
                notifier.NewQCScoreAvailableEvent += list =>
                {
                    manager.CreateNewNetworkMap(list);
                    built.Set();
                };
                notifier.UpdateToQCScoreEvent += list =>
                {
                    dispatcher.Invoke(() => manager.UpdateNetworkMap(list));
                    updated.Set();
                };
                Func<SensorDescriptionViewModel, string> shown = sensor => sensor.SerialNumber + " " + sensor.SmartQCScore + " " + string.Join(",", sensor.ParamInfoCollection.Select(parameter => parameter.CalParm + " " + parameter.LastCalibrationDate?.Day));

                rig.Connect();
                Assert.True(built.WaitOne(TimeSpan.FromSeconds(20)), "no map was built on connecting");
                var handheld = Assert.Single(manager.MainList);
                var bulkhead = Assert.Single(handheld.BulkheadDescriptionCollection);
                var sensors = bulkhead.SensorDescriptionCollection;
                var builtMap = sensors.Select(shown).ToList();
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, new DateTime(2024, 4, 12, 9, 0, 0), false, QcScore.Bad);
                rig.Ct.Calibrate((ushort)ParamCode.Cond_us_cm, new DateTime(2024, 4, 13, 9, 0, 0), true, QcScore.Good);
                rig.Timers.Tick();
                Assert.True(updated.WaitOne(TimeSpan.FromSeconds(20)), "a tick brought no update");

                // The barometer has no QC record (NotStarted), which ranks above every score, so the
                // handheld and its bulkhead show the lowest sensor score.
                Assert.Equal(new object[] { "ProDSS", "10H100001", QcScore.Warning, ParamCode.Baro_mmHg, "10B200002", QcScore.Warning },
                    new object[] { handheld.Description, handheld.SerialNumber, handheld.SmartQCScore, Assert.Single(handheld.ParamInfoCollection).CalParm, bulkhead.SerialNumber, bulkhead.SmartQCScore });
                Assert.Equal(new[] { $"10D300003 Good {ParamCode.ODOSat} 2", $"10C300004 Warning {ParamCode.Cond_us_cm} 3", $"10E300005 Good {ParamCode.Depth_m} 4", $"10F300006 Good {ParamCode.Turb_FNU} 5" }, builtMap);
                // What each settings panel is given when its sensor is selected.
                Assert.Equal(new[] { "40000000", "40400000", "40800000", "40A00000", "40C00000" }, new[] { sensors[0].ODOMembraneConfig.K1, sensors[0].ODOMembraneConfig.K2, sensors[0].ODOMembraneConfig.K3, sensors[0].ODOMembraneConfig.K4, sensors[0].ODOMembraneConfig.K5 }, StringComparer.OrdinalIgnoreCase);
                Assert.Equal(new object[] { 5f, CTReferenceTemp.Deg25, 0.65f }, new object[] { sensors[1].CTConfig.CellConstant, sensors[1].CTConfig.SpCondReferenceTemp, sensors[1].CTConfig.TdsConv });
                Assert.Equal(new object[] { 45f, 0.5f, 120f, DucerMounting.NonVented }, new object[] { sensors[2].DepthConfig.LatitudeDegrees, sensors[2].DepthConfig.OffsetMeters, sensors[2].DepthConfig.AltitudeMeters, sensors[2].DepthConfig.Mounting });
                Assert.Equal(new[] { 1f, 0f, 0.2f }, new[] { sensors[3].TurbidityConfig.C1, sensors[3].TurbidityConfig.C2, sensors[3].TurbidityConfig.C3 });
                // A score only goes down on an update: the recalibrated CT keeps its warning.
                Assert.Equal(new[] { $"10D300003 Bad {ParamCode.ODOSat} 12", $"10C300004 Warning {ParamCode.Cond_us_cm} 13", $"10E300005 Good {ParamCode.Depth_m} 4", $"10F300006 Good {ParamCode.Turb_FNU} 5" }, sensors.Select(shown));
            }
        }

        [Theory]
        [InlineData(ProbeType.Analog)]
        [InlineData(ProbeType.ODO_Exo)]
        public void AHandheldsSensorsListedWithNoBulkhead_AllShowOnOneNodeOfZeroHeight(ProbeType firstSensorType)
        {
            using (var rig = new InstrumentRig())
            {
                var manager = rig.Container.Resolve<NetworkManager>();

                manager.CreateNewNetworkMap(new List<DeviceMapInformation>
                {
                    new DeviceMapInformation { DeviceType = ProbeType.ProDss, MfgSerialNumber = "10H100001" },
                    new DeviceMapInformation { DeviceType = firstSensorType, MfgSerialNumber = "10D300003", Param = ParamCode.ODOSat },
                    new DeviceMapInformation { DeviceType = firstSensorType, MfgSerialNumber = "10D300003", Param = ParamCode.ODOMgL },
                    new DeviceMapInformation { DeviceType = ProbeType.Analog, MfgSerialNumber = "10C300004", Param = ParamCode.Cond_us_cm }
                });

                var node = Assert.Single(Assert.Single(manager.MainList).BulkheadDescriptionCollection);
                Assert.Equal(0, node.BulkheadHeight);
                Assert.Equal(new[] { "10D300003", "10C300004" }, node.SensorDescriptionCollection.Select(sensor => sensor.SerialNumber));
            }
        }
    }
}
