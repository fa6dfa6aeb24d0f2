/*
 * Checks that QC scores and calibration times set on the rig's ODO and CT devices come back
 * through the QC notifier: the list raised on connecting carries the first calibrations, and one
 * manual timer tick after the ODO is recalibrated raises an update with the new values. The
 * handlers only record their entries and set signals, and the test waits on those signals rather
 * than assuming either event has fired by the time Connect or Tick returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    [Collection("data folder")]
    public class QCScoreNotifierTests
    {
        [Fact]
        public void ATick_ReadsTheQcScoresAndCalibrationTimesFromTheDevices_AndTellsOfThem()
        {
            using (var rig = new ShellRig())
            {
                var odoTime = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
                var condTime = new DateTime(2024, 5, 2, 9, 30, 0, DateTimeKind.Utc);
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, odoTime, true, QcScore.Good);
                rig.Ct.Calibrate((ushort)ParamCode.Cond_us_cm, condTime, true, QcScore.Warning);
                var notifier = rig.Container.Resolve<IQCScoreNotifier>();
                // Picks the one entry for a parameter; Single throws when the list has none or
                // several for it, so a missing or duplicated parameter fails the test.
                Func<List<DeviceMapInformation>, ParamCode, Tuple<QcScore, DateTime?>> entry =
                    (list, param) => list.Where(e => e.Param == param).Select(e => Tuple.Create(e.QCScore, e.CalibrationDate)).Single();
                Tuple<QcScore, DateTime?> built = null, updatedOdo = null, updatedCt = null;
                var builtSignal = new ManualResetEvent(false);
                var updatedSignal = new ManualResetEvent(false);
                notifier.NewQCScoreAvailableEvent += list => { built = entry(list, ParamCode.ODOSat); builtSignal.Set(); };
                notifier.UpdateToQCScoreEvent += list =>
                {
                    updatedOdo = entry(list, ParamCode.ODOSat);
                    updatedCt = entry(list, ParamCode.Cond_us_cm);
                    updatedSignal.Set();
                };

                rig.Connect();
                ShellRig.Await(builtSignal, 20, "no QC list was built on connecting");
                // Recalibrating only after the built list has been seen keeps the first
                // calibration in that list and leaves the new one for the tick to find.
                rig.Odo.Calibrate((ushort)ParamCode.ODOSat, odoTime.AddDays(30), false, QcScore.Bad);
                rig.Timers.Tick();
                ShellRig.Await(updatedSignal, 20, "a tick told of no QC update");
                Assert.Equal(Tuple.Create(QcScore.Good, (DateTime?)odoTime), built);
                Assert.Equal(Tuple.Create(QcScore.Bad, (DateTime?)odoTime.AddDays(30)), updatedOdo);
                // The CT was not recalibrated, so its entry must still hold Warning and its own
                // time after the tick.
                Assert.Equal(Tuple.Create(QcScore.Warning, (DateTime?)condTime), updatedCt);
            }
        }
    }
}
