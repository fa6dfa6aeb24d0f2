using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using HandheldStandIn;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.Glp.Services;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Modules.Glp.Tests
{
    public class GlpJobTests
    {
        /// <summary>
        /// The handheld's GLP text: a two point pH calibration, a conductivity calibration, then
        /// a record whose date has no 45th day.
        /// </summary>
        private const string GlpText =
            "GLP\r\n" +
            "Sensor\tpH\t15P303003\r\nSW Version\t1.2.0\r\nCalibrate\tpH\r\nDate\t15/03/21\r\nTime\t10:22:15\r\n" +
            "User ID\tAna\r\nCalibrate Status\tCalibrated\r\nUser Field #1\tBuffer lot 42\r\n" +
            "Cal Value\t7.00\r\nTemperature\t21.5 °C\r\nSensor Value\t-1.2 ph mv\r\nSlope\t-58.9\t99.5\r\n" +
            "Cal Value\t4.00\r\nTemperature\t21.4 °C\r\nSensor Value\t176.0 ph mv\r\n\r\n" +
            "Sensor\tCond and Temp\t15C301001\r\nSW Version\t1.1.0\r\nCalibrate\tSp. Conductance\tµS/cm\r\nDate\t16/03/21\r\n" +
            "User ID\tBen\r\nCalibrate Status\tCalibration Rejected\r\nCal Value\t1413\r\nSensor Value\t1398 us/cm\r\nCal Cell Constant\t5.02\r\n\r\n" +
            "Sensor\tpH\t15P303003\r\nCalibrate\tpH\r\nDate\t45/03/21\r\nCal Value\t10.00\r\n";

        /// <summary>
        /// The handheld holding the text as glp.txt, a sonde with a conductivity and a pH sensor
        /// behind it, connected and synced.
        /// </summary>
        private static GlpRig Synced(string glpText)
        {
            var rig = new GlpRig();
            var handheld = new StandInHandheld(0x0100, ProbeType.Handheld_Exo, "15H100123") { FirmwareVersion = new ushort[] { 2, 0, 3 } };
            handheld.Hold(0xFF00, 192, new byte[] { 2 });
            var sonde = handheld.Attach(1, new StandInDevice(0x0200, ProbeType.Exo2_Exo, "15S200456"));
            var ct = sonde.Attach(1, new StandInDevice(0x0301, ProbeType.CT_Exo, "15C301001") { Parameters = { new StandInParameter(ParamCode.Cond_us_cm, 1413f) } });
            sonde.Attach(2, new StandInDevice(0x0303, ProbeType.PHORPCommon_Exo, "15P303003") { Parameters = { new StandInParameter(ParamCode.Ph, 7f) } });
            ct.Hold(17, 236, ElroLinFrame.BigEndian(5.0f));
            ct.Hold(17, 234, ElroLinFrame.BigEndian(0.65f));
            ct.Hold((ushort)ParamCode.SPC_us_cm, 24, ElroLinFrame.BigEndian(25f));
            handheld.Files.Write(@"a:\data", "glp.txt", Encoding.UTF8.GetBytes(glpText));
            rig.ConnectAndSync(handheld);
            return rig;
        }

        [Fact]
        public void SyncStoresEachSensorsRecordsAndCopiesTheFileWithAMalformedRecordToTheErrorsFile()
        {
            using (var rig = Synced(GlpText))
            {
                var records = rig.Records().OrderBy(r => r.SensorCalDate.Value).ToList();

                Assert.Equal(new[] { "15P303003", "15C301001" }, records.Select(r => r.SensorTypeEntity.SerialNumber));
                Assert.All(records, r => Assert.Equal("15H100123", r.HandheldSerialNumber));
                var ph = records[0];
                Assert.Equal(new DateTime(2021, 3, 15, 10, 22, 15), ph.SensorCalDate.Value);
                Assert.Equal(ParamCode.Ph, ph.CalParm);
                Assert.Equal(SensorCalibrationResult.Calibrated, ph.CalStatus);
                Assert.Equal("Buffer lot 42", ph.NotesList.Single().Note);
                Assert.Equal(new[] { 7f, 4f }, ph.CalPointList.Select(p => p.PostCalValue));
                Assert.Equal(-58.9f, ph.CalPointList[0].Slope);
                Assert.Equal("176.0 pH mV", ph.CalPointList[1].SensorValueStr);
                var cond = records[1];
                Assert.Equal(ParamCode.Specific_Conductance2, cond.CalParm);
                Assert.Equal(SensorCalibrationResult.Rejected, cond.CalStatus);
                Assert.Equal("5.02", cond.CalPointList.Single().CellConst);

                var dataFiles = rig.Container.Resolve<IPathProvider>().DataFilesPath;
                Assert.Equal(GlpText, File.ReadAllText(Path.Combine(dataFiles, "GLP Errors.txt")));
                Assert.False(File.Exists(Path.Combine(dataFiles, "GLP2 Errors.txt")));
            }
        }

        [Fact]
        public void CsvExportOfTheChosenRecordsHasOneLinePerCalibrationPoint()
        {
            using (var rig = Synced(GlpText))
            {
                var file = Path.Combine(rig.Data.Path, "glp.csv");
                rig.Container.Resolve<IGlpToCsvConverter>().Export(rig.Chosen(), file, false, rig.Container.Resolve<IGlpSettings>(), new ParamCodeStringService());

                var lines = File.ReadAllLines(file, Encoding.GetEncoding("Windows-1252"));
                Assert.Equal("INSTRUMENT SERIAL NUMBER:,15H100123", lines.Single(l => l.StartsWith("INSTRUMENT SERIAL")));
                var pointTables = lines.Select((line, i) => new { line, i }).Where(x => x.line.StartsWith("CALIBRATION VALUE")).ToList();
                Assert.Equal(2, pointTables.Count);
                Assert.Equal(new[] { "7,21.5,-1.2 ,", "4,21.4,176.0 ," }, lines.Skip(pointTables[0].i + 1).Take(2));
                Assert.Equal("1413,0,1398 ,5.02,", lines[pointTables[1].i + 1]);
                Assert.Equal("------------------------------------------------", lines[pointTables[0].i + 3]);
                Assert.Equal("------------------------------------------------", lines[pointTables[1].i + 2]);
            }
        }

        [Fact]
        public void XmlExportImportedIntoAnEmptyDatabaseGivesTheSameRecords()
        {
            string file;
            string[] exported;
            using (var rig = Synced(GlpText))
            {
                file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gxml");
                rig.Container.Resolve<IGlpToXmlConverter>().Export(rig.Chosen(), file);
                exported = rig.Records().Select(Describe).ToArray();
            }
            using (var empty = new GlpRig())
            {
                MultipleFileImportProgress progress = null;
                empty.Container.Resolve<IImportGlpFromXmlProcess>().ImportGlpFromXml(new[] { file }, p => progress = p);

                Assert.True(progress.IsComplete);
                Assert.DoesNotContain(Path.GetFileName(file), progress.Message);
                Assert.Equal(exported.OrderBy(d => d), empty.Records().Select(Describe).OrderBy(d => d));
            }
            File.Delete(file);
        }

        private static string Describe(CalibrationInfoEntity r)
        {
            return string.Join("|", r.HandheldSerialNumber, r.HandheldFirmwareVersion, r.SensorTypeEntity.SerialNumber, r.SensorTypeEntity.Probe,
                r.SensorFirmwareVersion, r.CalParm, r.CalStatus, r.CalibratorName, r.SensorCalDate.Value.ToString("o"),
                string.Join(";", r.NotesList.Select(n => n.Note + "@" + n.NoteCreationDate.ToString("o"))),
                string.Join(";", r.CalPointList.Select(p => string.Join(",", p.PostCalValue, p.Temperature, p.Slope, p.SlopePercent, p.SensorValueStr,
                    p.Method, p.PreCalValue, p.CellConst, p.Gain, p.CalOffset, p.CalPointAccepted, p.QCScore))));
        }

        [Fact]
        public void TextInTheHandheldsLanguageAndDateLayoutIsRead_RecordsWithoutDateOrWithAPointValueBeforeItsCalValueAreLeftOut()
        {
            const string good = "Sensor\tCond and Temp\t15C301001\nKalibrieren\tLeitfähigkeit\tµS/cm\nDatum\t16.03.21\nUhrzeit\t09:30\n" +
                                "Kalibrierungsstatus\tKalibrierung erfolgreich!\nKal.-Wert\t1413\nTemperatur\t71.6 °F\n";
            const string bad = "Sensor\tpH\t15P303003\nKalibrieren\tpH\nKal.-Wert\t7.00\n" +
                               "Sensor\tpH\t15P303003\nKalibrieren\tpH\nDatum\t17.03.21\nTemperatur\t20.0\nKal.-Wert\t7.00\n";
            using (var rig = new GlpRig())
            {
                var converter = rig.Container.Resolve<ITxtToGlpConverter>();
                var handheld = new HandheldInfo("15H100123", "2.0.3", "DD/MM/YY");

                var record = converter.Convert(new MemoryStream(Encoding.UTF8.GetBytes(good + bad)), handheld).Single();
                Assert.True(converter.ErrorOccured);
                Assert.Equal(new DateTime(2021, 3, 16, 9, 30, 0), record.SensorCalDate.Value);
                Assert.Equal(ParamCode.Specific_Conductance, record.CalParm);
                Assert.Equal(SensorCalibrationResult.Calibrated, record.CalStatus);
                Assert.Equal(ParamCode.Temp2, record.CalPointList.Single().TempType);

                Assert.Single(converter.Convert(new MemoryStream(Encoding.UTF8.GetBytes(good)), handheld));
                Assert.False(converter.ErrorOccured);
            }
        }

        [Fact]
        public void ImportOfAMissingFileReportsItFailedAndCompletes()
        {
            using (var rig = new GlpRig())
            {
                var progress = new List<MultipleFileImportProgress>();
                rig.Container.Resolve<IImportGlpFromXmlProcess>().ImportGlpFromXml(new[] { Path.Combine(rig.Data.Path, "gone.gxml") }, progress.Add);

                Assert.Equal(new[] { false, true }, progress.Select(p => p.IsComplete));
                Assert.EndsWith(Environment.NewLine + "gone.gxml", progress.Last().Message);
                Assert.Empty(rig.Records());
            }
        }
    }
}
