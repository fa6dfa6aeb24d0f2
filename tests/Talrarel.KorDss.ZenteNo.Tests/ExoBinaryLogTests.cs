/*
 * Writes binary logs with ExoLogWriter to a temporary file and parses them back through the
 * FileParser chain built in NewFileParser. That chain checks each frame's CRC, groups frame
 * records into master records, turns those into sessions, and then adds derived parameter codes.
 * The tests cover two sessions in one file, rejected frames and records, and a file cut off
 * mid-frame. Dispose deletes the file after each test.
 */
using System;
using System.IO;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.Services;
using Xunit;

namespace Talrarel.KorDss.ZenteNo.Tests
{
    public class ExoBinaryLogTests : IDisposable
    {
        /// <summary>
        /// Seconds counted from the base used by At. Each test offsets its records from this value.
        /// </summary>
        private const uint Start = 1700000000;
        /// <summary>
        /// A new GUID for each test instance gives every test its own file.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "15S200456-" + Guid.NewGuid().ToString("N") + "-_.bin");

        [Fact]
        public void Parse_TwoSessionsAtTwoSites_GivesEachItsOwnSiteSensorsTimesAndValues()
        {
            // DataType, Site and Data are tied together by their first argument. The values in
            // each Data call follow the parameter codes of its DataType in order.
            new ExoLogWriter()
                .DataType(1, 1, ProbeType.CT_Exo, "15C301001", ParamCode.Temp_C, ParamCode.Cond_us_cm)
                .Site(1, "15S200456", "Ann", "North Pier")
                .Data(1, Start, 20f, 350f)
                .Data(1, Start + 60, 21f, 360f)
                .DataType(2, 2, ProbeType.ODO_Exo, "15D302002", ParamCode.ODOSat)
                .Site(2, "15S200456", "Bob", "South Dock")
                .Data(2, Start + 3600, 98.5f)
                .Save(_path);

            FailureLog failures;
            var sessions = NewFileParser().Parse(_path, out failures).ToList();

            Assert.False(failures.DoFailuresExist);
            // Sessions come back in file order, so index 0 is the first site written.
            Assert.Equal(2, sessions.Count);
            var pier = sessions[0];
            var dock = sessions[1];
            Assert.Equal(new[] { "North Pier", "Ann", "15S200456" }, new[] { pier.State.Site.Name, pier.State.TechnicanName, pier.State.SondeSerialNumber });
            Assert.Equal(new[] { "South Dock", "Bob" }, new[] { dock.State.Site.Name, dock.State.TechnicanName });
            Assert.Equal(new[] { At(Start), At(Start + 60) }, pier.MultiSensorParameterMeasurements.Select(m => m.Time));
            // A session starts at the time of its first data record, here Start + 3600.
            Assert.Equal(At(Start + 3600), dock.State.SessionStartDate);
            var ct = pier.State.SensorStates.Single();
            Assert.Equal(ProbeType.CT_Exo, ct.ProbeType);
            // The derived codes are appended after the two logged ones: Fahrenheit and Kelvin from
            // Temp_C, then millisiemens and resistance from Cond_us_cm.
            Assert.Equal(new[] { ParamCode.Temp_C, ParamCode.Cond_us_cm, ParamCode.Temp_F, ParamCode.Temp_K, ParamCode.Cond_ms_cm, ParamCode.Cond_Resistance_ohm }, ct.Parameters);
            var second = pier.MultiSensorParameterMeasurements[1].SensorParameterMeasurements;
            Assert.Equal(21, second[new SensorParameter(ParamCode.Temp_C, "15C301001")]);
            Assert.Equal(360, second[new SensorParameter(ParamCode.Cond_us_cm, "15C301001")]);
            // A Fahrenheit value derived from the logged Celsius value, as in 21 * 9 / 5 + 32 =
            // 69.8.
            Assert.Equal(69.8, second[new SensorParameter(ParamCode.Temp_F, "15C301001")], 3);
            Assert.Equal(98.5, dock.MultiSensorParameterMeasurements.Single().SensorParameterMeasurements[new SensorParameter(ParamCode.ODOSat, "15D302002")]);
        }

        [Fact]
        public void Parse_ABadCrcFrameAndARecordOfNoSession_AreCountedAsFailed_AndTheRestStillParses()
        {
            // BreakCrc spoils the frame written just before it. The record for session 9 has no
            // DataType or Site to belong to.
            new ExoLogWriter()
                .DataType(1, 1, ProbeType.CT_Exo, "15C301001", ParamCode.Temp_C)
                .Site(1, "15S200456", "Ann", "North Pier")
                .Data(1, Start, 20f).BreakCrc()
                .Data(9, Start + 30, 99f)
                .Data(1, Start + 60, 21f)
                .Save(_path);

            FailureLog failures;
            var session = NewFileParser().Parse(_path, out failures).Single();

            // Both bad records count as failed data records. No site record fails.
            Assert.Equal(new[] { 0, 2 }, new[] { failures.FailedSiteRecords, failures.FailedDataRecords });
            // Only the record at Start + 60 survives out of the three data records written.
            var measurement = session.MultiSensorParameterMeasurements.Single();
            Assert.Equal(At(Start + 60), measurement.Time);
            Assert.Equal(21, measurement.SensorParameterMeasurements[new SensorParameter(ParamCode.Temp_C, "15C301001")]);
        }

        [Fact]
        public void Parse_ALogCutOffInTheLengthFieldOfItsLastFrame_KeepsTheReadingsBeforeIt()
        {
            var log = new ExoLogWriter()
                .DataType(1, 1, ProbeType.CT_Exo, "15C301001", ParamCode.Temp_C)
                .Site(1, "15S200456", "Ann", "North Pier")
                .Data(1, Start, 20f);
            // Measured before the next Data call, because that call appends to the same writer.
            var untilLastFrame = log.ToArray().Length;
            // Of the last frame only its sync, type and first length byte were written.
            File.WriteAllBytes(_path, log.Data(1, Start + 60, 21f).ToArray().Take(untilLastFrame + 4).ToArray());

            FailureLog failures;
            var session = NewFileParser().Parse(_path, out failures).Single();

            // The partial final frame is dropped without stopping the parse, so the earlier
            // reading is kept.
            Assert.Equal(At(Start), session.MultiSensorParameterMeasurements.Single().Time);
        }

        /// <summary>
        /// The parser as the shell wires it.
        /// </summary>
        private static FileParser NewFileParser()
        {
            // The stages run in this order: frames with CRC check, then master records, then
            // sessions, then derived parameters.
            return new FileParser(new StreamParser(
                new FrameRecordStreamParser(new CrcValidator(new CrcCalculator())),
                new FrameRecordsToMasterRecordTransformer(new DataTypeRecordParser(), new DataRecordParser(), new SiteRecordParser()),
                new MasterRecordToSessionTransformer(new GuidGenerator(), new L3AvailableParamCodeProvider()),
                new DerivedParamCodeUtility()));
        }

        private static DateTime At(uint seconds)
        {
            // The DateTime has unspecified kind, so the comparisons work only if parsed times are
            // built the same way.
            return new DateTime(1970, 1, 1).AddSeconds(seconds);
        }

        public void Dispose()
        {
            // xUnit calls this after each test on its own instance, removing that test's file.
            File.Delete(_path);
        }
    }
}
