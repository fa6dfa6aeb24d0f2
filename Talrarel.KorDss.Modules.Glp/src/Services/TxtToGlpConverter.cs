using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Reads the handheld's GLP text (glp.txt, glp2.txt). Each line is a keyword and its values,
    /// separated by tabs, in the handheld's language; keywords and keyword values are recognised
    /// in every spelling of the keyword translations. A record starts at a Sensor line; lines
    /// before the first one and keywords not listed here are skipped:
    /// <code>
    /// Sensor              probe type name, serial number
    /// SW Version          sensor firmware
    /// Calibrate           parameter name [, unit]    e.g. pH; Sp. Conductance, µS/cm
    /// Date, Time          in the handheld's date layout; hh:mm[:ss]
    /// User ID             technician
    /// Calibrate Status    Calibrated, Calibration Aborted!, Calibration Rejected, Default Cal Restored...
    /// User Field #1, #2   kept as the record's notes
    /// Cal Value           the standard; starts a calibration point
    /// Post Cal Value, Temperature [°C|°F|K], Slope [, slope %], Sensor Value, Pre Cal Value,
    /// Method, Cal Cell Constant, ODO Gain, Cal Offset      the point's values
    /// </code>
    /// A record that lacks its parameter or date, or holds a value that does not read, is left
    /// out and sets ErrorOccured; the other records are returned.
    /// </summary>
    public class TxtToGlpConverter : ITxtToGlpConverter
    {
        private static readonly string[] PointKeywords = { "post cal value", "temperature", "slope", "sensor value", "pre cal value", "method", "cal cell constant", "odo gain", "cal offset" };
        private static readonly ParamCode[] TemperatureCodes = { ParamCode.Temp, ParamCode.Temp2, ParamCode.Temp3 };

        /// <summary>
        /// The parameter keywords the handheld writes for names the parameter code table spells
        /// otherwise.
        /// </summary>
        private static readonly IDictionary<string, string> ParameterNames = new Dictionary<string, string>
            {
                { "conductivity", "Cond" },
                { "sp. conductance", "Sp Cond" },
                { "temperature", "Temp" }
            };

        private static readonly IDictionary<string, SensorCalibrationResult> Statuses = new Dictionary<string, SensorCalibrationResult>
            {
                { "calibrated", SensorCalibrationResult.Calibrated },
                { "calibration aborted!", SensorCalibrationResult.Aborted },
                { "calibration rejected", SensorCalibrationResult.Rejected },
                { "default cal restored!", SensorCalibrationResult.Uncalibrated },
                { "default cal restored", SensorCalibrationResult.Uncalibrated },
                { "restore calibration default.", SensorCalibrationResult.Uncalibrated },
                { "restore calibration default", SensorCalibrationResult.Uncalibrated }
            };

        private readonly IGlpKeywordTranslationsDictionaryService _keywords;
        private readonly IFormatGlpDateString _formatGlpDateString;
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
        private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();

        /// <summary>
        /// Reads keywords through the translations, dates through the date parts and parameters
        /// among the handheld's.
        /// </summary>
        public TxtToGlpConverter(IGlpKeywordTranslationsDictionaryService keywords, IFormatGlpDateString formatGlpDateString,
            IAvailableParamCodeProvider availableParamCodeProvider)
        {
            _keywords = keywords;
            _formatGlpDateString = formatGlpDateString;
            _availableParamCodeProvider = availableParamCodeProvider;
        }

        /// <summary>
        /// True when the last Convert left out a record it could not read.
        /// </summary>
        public bool ErrorOccured { get; private set; }

        /// <summary>
        /// Reads the whole stream from its start and leaves it open; a null stream holds no
        /// records.
        /// </summary>
        public IEnumerable<CalibrationInfoEntity> Convert(MemoryStream memoryStreamfile, HandheldInfo handheldInfo)
        {
            ErrorOccured = false;
            var records = new List<List<string[]>>();
            if (memoryStreamfile != null)
            {
                memoryStreamfile.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(memoryStreamfile, Encoding.UTF8, true, 1024, true))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var cells = line.Split('\t');
                        var keyword = KeywordOf(cells[0]);
                        if (keyword == "sensor")
                        {
                            records.Add(new List<string[]>());
                        }
                        if (keyword != null && records.Any())
                        {
                            cells[0] = keyword;
                            records.Last().Add(cells);
                        }
                    }
                }
            }

            var entities = new List<CalibrationInfoEntity>();
            foreach (var record in records)
            {
                try
                {
                    entities.Add(ToEntity(record, handheldInfo));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidOperationException
                                           || e is KeyNotFoundException)
                {
                    ErrorOccured = true;
                }
            }
            return entities;
        }

        private CalibrationInfoEntity ToEntity(IEnumerable<string[]> record, HandheldInfo handheldInfo)
        {
            var entity = new CalibrationInfoEntity
                {
                    HandheldSerialNumber = handheldInfo.SerialNumber,
                    HandheldFirmwareVersion = handheldInfo.FirmwareVersion
                };
            string date = null, time = null;
            bool hasParameter = false;
            CalPointEntity point = null;
            var notes = new List<string>();
            foreach (var cells in record)
            {
                var value = cells.Length > 1 ? cells[1] : string.Empty;
                if (PointKeywords.Contains(cells[0]) && point == null)
                {
                    throw new FormatException("A calibration point value before its Cal Value");
                }
                switch (cells[0])
                {
                    case "sensor":
                        var serialNumber = cells[2].Trim();
                        var probe = Enum.GetValues(typeof(ProbeType)).Cast<ProbeType>()
                            .First(p => string.Equals(_probeTypeDisplayNameProvider.GetName(p), value.Trim(), StringComparison.OrdinalIgnoreCase));
                        entity.ProbeType = probe;
                        entity.SensorTypeEntity = new SensorTypeEntity
                            {
                                Address = UnitConversion.SerialNumToAddress(serialNumber, false),
                                Probe = probe,
                                SerialNumber = serialNumber,
                                SensorParams = new List<ParamCode>()
                            };
                        break;
                    case "sw version":
                        entity.SensorFirmwareVersion = value.Trim();
                        break;
                    case "calibrate":
                        entity.CalParm = ParameterOf(value, cells.Length > 2 ? cells[2].Trim() : string.Empty);
                        hasParameter = true;
                        break;
                    case "date":
                        date = value;
                        break;
                    case "time":
                        time = value;
                        break;
                    case "user id":
                        entity.CalibratorName = value.Trim();
                        break;
                    case "calibrate status":
                        entity.CalStatus = Statuses[KeywordOf(value) ?? value];
                        break;
                    case "user field #1":
                    case "user field #2":
                        notes.Add(value.Trim());
                        break;
                    case "cal value":
                        point = new CalPointEntity { CalPointAccepted = true, TempType = ParamCode.Temp };
                        point.Standard = point.PostCalValue = NumberOf(value);
                        entity.AddCalPoint(point);
                        break;
                    case "post cal value":
                        point.PostCalValue = NumberOf(value);
                        break;
                    case "temperature":
                        point.Temperature = NumberOf(value);
                        point.TempType = TemperatureUnitOf(value);
                        break;
                    case "slope":
                        point.Slope = NumberOf(value);
                        point.SlopePercent = cells.Length > 2 ? NumberOf(cells[2]) : 0f;
                        break;
                    case "sensor value":
                        point.SensorValueStr = value.Trim();
                        break;
                    case "pre cal value":
                        point.PreCalValue = value.Trim();
                        break;
                    case "method":
                        point.Method = KeywordOf(value) ?? value.Trim();
                        break;
                    case "cal cell constant":
                        point.CellConst = value.Trim();
                        break;
                    case "odo gain":
                        point.Gain = value.Trim();
                        break;
                    case "cal offset":
                        point.CalOffset = value.Trim();
                        break;
                }
            }

            if (!hasParameter || date == null)
            {
                throw new FormatException("A GLP record without its parameter or date");
            }
            entity.SensorCalDate = new SqlCeConstrainedDateTime(DateOf(date, time, handheldInfo.DateTimeFormat));
            foreach (var note in notes.Where(note => note.Length > 0))
            {
                entity.AddNote(new NoteEntity { Note = note, NoteCreationDate = entity.SensorCalDate.Value });
            }
            return entity;
        }

        /// <summary>
        /// The English keyword one of whose spellings the text is, or null. Where a spelling
        /// belongs to several keywords, the first in the table wins.
        /// </summary>
        private string KeywordOf(string text)
        {
            var trimmed = text.Trim();
            return _keywords.TranslationsDictionary
                            .Where(entry => entry.Value.Translation.Any(spelling => string.Equals(spelling.Trim(), trimmed, StringComparison.OrdinalIgnoreCase)))
                            .Select(entry => entry.Key)
                            .FirstOrDefault();
        }

        /// <summary>
        /// The handheld's parameter of that name; of the codes sharing the name, the one with the
        /// given unit (no unit when none is given), else the first.
        /// </summary>
        private ParamCode ParameterOf(string name, string unit)
        {
            var keyword = KeywordOf(name);
            string alias;
            var parameterName = keyword != null && ParameterNames.TryGetValue(keyword, out alias) ? alias : (keyword ?? name.Trim());
            var named = _availableParamCodeProvider.AvailableParams
                                                   .Where(code => string.Equals(_paramCodeStringService.GetName(code), parameterName, StringComparison.OrdinalIgnoreCase))
                                                   .ToList();
            return named.Where(code => string.Equals(_paramCodeStringService.GetUnitName(code), unit, StringComparison.OrdinalIgnoreCase))
                        .Concat(named)
                        .First();
        }

        /// <summary>
        /// The number that leads the text, such as 7.00 in "7.00 pH", written with a '.'.
        /// </summary>
        private static float NumberOf(string text)
        {
            return FloatService.Parse(text.Trim().Split(' ')[0]);
        }

        /// <summary>
        /// The temperature code of the unit after the number; °C when there is none.
        /// </summary>
        private ParamCode TemperatureUnitOf(string text)
        {
            var parts = text.Trim().Split(new[] { ' ' }, 2);
            if (parts.Length == 1)
            {
                return ParamCode.Temp;
            }
            return TemperatureCodes.First(code => string.Equals(_paramCodeStringService.GetUnitName(code).TrimStart('°'), parts[1].Trim().TrimStart('°'), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The date's parts stand in the handheld's layout (such as "DD/MM/YY"; "MM/DD/YY" when
        /// the handheld did not tell it); a two-digit year is in this century.
        /// </summary>
        private DateTime DateOf(string date, string time, string dateTimeFormat)
        {
            var parts = new[]
                {
                    _formatGlpDateString.MmDateFromAnySupportedInternationalCharacter(date),
                    _formatGlpDateString.DdDateFromAnySupportedInternationalCharacter(date),
                    _formatGlpDateString.YyDateFromAnySupportedInternationalCharacter(date)
                };
            var layout = (string.IsNullOrEmpty(dateTimeFormat) ? "MM/DD/YY" : dateTimeFormat).ToUpperInvariant().Split('/');
            var year = int.Parse(parts[Array.IndexOf(layout, "YY")], CultureInfo.InvariantCulture);
            var calibrationDate = new DateTime(year < 100 ? 2000 + year : year,
                                               int.Parse(parts[Array.IndexOf(layout, "MM")], CultureInfo.InvariantCulture),
                                               int.Parse(parts[Array.IndexOf(layout, "DD")], CultureInfo.InvariantCulture));
            return string.IsNullOrWhiteSpace(time) ? calibrationDate : calibrationDate + TimeSpan.Parse(time.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
