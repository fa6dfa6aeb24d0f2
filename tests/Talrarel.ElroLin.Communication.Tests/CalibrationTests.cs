using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Enums;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class CalibrationTests
    {
        [Fact]
        public void CalibrationAndQc_OfEachCalibratableParameter_ComeBackAsTheDevicesHoldThem()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                var baroTime = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);
                var condTime = new DateTime(2024, 4, 2, 9, 30, 0, DateTimeKind.Utc);
                // The handheld's barometer calibration time is held under 0xFF00/0x58 as four
                // big-endian bytes of whole seconds since the Unix epoch.
                rig.Handheld.Hold(0xFF00, 0x58, ElroLinFrame.BigEndian((uint)(baroTime - new DateTime(1970, 1, 1)).TotalSeconds, 4));
                // The boolean sets the reported status: true comes back as Stable and false as
                // Unstable, as the expected tuples below show.
                rig.Ct.Calibrate((ushort)ParamCode.Cond_us_cm, condTime, true, QcScore.Good);
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, condTime.AddDays(1), false, QcScore.Warning);
                rig.Ph.Calibrate((ushort)ParamCode.Ph, condTime.AddDays(2), true, QcScore.Bad);
                // The route table is refreshed before the network queries. The lambda returns 0
                // only because DeviceJob.Within takes a function with a result.
                DeviceJob.Within(() => { handheld.UpdateRouteTable(); return 0; });

                var calibrations = DeviceJob.Within(() => handheld.GetNetworkCalibrationInfo()).OrderBy(c => c.Parameter)
                    .Select(c => Tuple.Create(c.Parameter, c.DeviceAddress, c.CalStatus, c.CalDateTime));
                var scores = DeviceJob.Within(() => handheld.GetNetworkQCScore()).OrderBy(c => c.Parameter)
                    .Select(c => Tuple.Create(c.Parameter, c.DeviceAddress, c.QCScoreResult));

                // OrderBy on an enum sorts by numeric value, which puts Ph first. The barometer
                // entry carries the handheld's own address, 0x0100.
                Assert.Equal(new[]
                {
                    Tuple.Create(ParamCode.Ph, 0x0303u, CalibrationDataStatus.Stable, (DateTime?)condTime.AddDays(2)),
                    Tuple.Create(ParamCode.ODOSat, 0x0302u, CalibrationDataStatus.Unstable, (DateTime?)condTime.AddDays(1)),
                    Tuple.Create(ParamCode.Baro_mmHg, 0x0100u, CalibrationDataStatus.Stable, (DateTime?)baroTime),
                    Tuple.Create(ParamCode.Cond_us_cm, 0x0301u, CalibrationDataStatus.Stable, (DateTime?)condTime),
                }, calibrations);
                // The barometer has a calibration entry but no QC score, so this list holds only
                // the three sensor parameters.
                Assert.Equal(new[]
                {
                    Tuple.Create(ParamCode.Ph, 0x0303u, QcScore.Bad),
                    Tuple.Create(ParamCode.ODOSat, 0x0302u, QcScore.Warning),
                    Tuple.Create(ParamCode.Cond_us_cm, 0x0301u, QcScore.Good),
                }, scores);
            }
        }
    }
}
