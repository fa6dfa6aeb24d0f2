/*
 * Checks that EXO binary log files written to the rig's data folder and passed to rig.Import end
 * up as measurement sessions in the session repository, and that the progress reports finish with
 * a completion message. Each test builds its logs with ExoLog, imports them, then reads the
 * sessions back sorted by start date so the assertions have a fixed order. The cases are two
 * files, one log holding two sessions where the second has no site frame, and a malformed file
 * next to a good one.
 */
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// Importing EXO binary log files: the shell's import message to the module's handler, which
    /// runs the module's import process.
    /// </summary>
    [Collection("data folder")]
    public class ImportTests
    {
        [Fact]
        public void ImportMessage_TwoLogFiles_StoresTheirSessions_AndReportsProgressToCompletion()
        {
            using (var rig = new DataViewRig())
            {
                // The dock log starts 3600 s (one hour) later, so sorting by start date puts North
                // Pier first.
                var progress = rig.Import(
                    rig.WriteFile("pier.bin", ExoLog.Make("North Pier", ExoLog.Start, 20f, 21f)),
                    rig.WriteFile("dock.bin", ExoLog.Make("South Dock", ExoLog.Start + 3600, 15f, 16f, 17f)));

                var sessions = rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>().GetAll().OrderBy(x => x.State.SessionStartDate).ToList();
                Assert.Equal(new[] { "North Pier", "South Dock" }, sessions.Select(x => x.State.Site.Name));
                Assert.Equal(new[] { 2, 3 }, sessions.Select(x => x.MultiSensorParameterMeasurements.Count));
                // Index 1 is the second North Pier reading, the 21f taken 60 s after Start.
                Assert.Equal(21, sessions[0].MultiSensorParameterMeasurements[1].SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, ExoLog.CtSerial)]);
                // Distinct drops repeated reports, and the filter keeps only multiples of 50, so
                // the test expects 0, then 50 after the first file of two, then 100.
                Assert.Equal(new[] { 0, 50, 100 }, progress.Select(x => x.Progress.Value).Distinct().Where(x => x % 50 == 0));
                Assert.True(progress.Last().IsComplete);
                Assert.Equal("All files were imported successfully", progress.Last().Message);
            }
        }

        /// <summary>
        /// A log holding two sessions, the second with no site record of its own (its site frame
        /// lost, say): both import, the second at the log's first site, each with its own readings,
        /// and deleting one leaves the other's readings.
        /// </summary>
        [Fact]
        public void ImportMessage_ALogOfTwoSessions_StoresEachWithItsOwnReadings_EvenWithoutASiteOfItsOwn()
        {
            using (var rig = new DataViewRig())
            {
                // The session frames are joined into one byte stream; ids 1 and 2 keep their
                // records apart, and the null site name leaves out the second session's site
                // frame.
                var log = ExoLog.Session(1, "North Pier", ExoLog.Start, 20f, 21f).Concat(ExoLog.Session(2, null, ExoLog.Start + 3600, 15f, 16f, 17f)).ToArray();

                var progress = rig.Import(rig.WriteFile("run1.bin", log));

                Assert.True(progress.Last().IsComplete);
                var repository = rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>();
                var sessions = repository.GetAll().OrderBy(x => x.State.SessionStartDate).ToList();
                Assert.Equal(new[] { "North Pier", "North Pier" }, sessions.Select(x => x.State.Site.Name));
                Assert.Equal(new[] { 2, 3 }, sessions.Select(x => x.MultiSensorParameterMeasurements.Count));
                // After deleting the first session, the survivor must still hold 15, 16 and 17,
                // which shows each session keeps its own readings.
                repository.Delete(sessions[0].State.SessionName);
                Assert.Equal(new[] { 15.0, 16, 17 }, repository.GetAll().Single().MultiSensorParameterMeasurements.Select(x => x.SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, ExoLog.CtSerial)]));
            }
        }

        [Fact]
        public void ImportMessage_ABadFile_IsReportedFailed_WhileTheOtherImports()
        {
            using (var rig = new DataViewRig())
            {
                // Five arbitrary bytes, too short to be a valid log.
                var progress = rig.Import(
                    rig.WriteFile("bad.bin", new byte[] { 1, 2, 3, 4, 5 }),
                    rig.WriteFile("pier.bin", ExoLog.Make("North Pier", ExoLog.Start, 20f)));

                Assert.Equal("North Pier", rig.Resolve<IMultiSensorParameterMeasurementSessionRepository>().GetAll().Single().State.Site.Name);
                Assert.True(progress.Last().IsComplete);
                // The final message names the failed file and not the one that imported.
                Assert.Contains("bad.bin", progress.Last().Message);
                Assert.DoesNotContain("pier.bin", progress.Last().Message);
            }
        }
    }
}
