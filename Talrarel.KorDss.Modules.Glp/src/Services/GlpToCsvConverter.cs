/*
 * Writes the calibration history of each handheld to a delimited text file. Export walks
 * handhelds, then their sensors, then each sensor's calibration sessions. For each handheld it
 * writes a labelled block. For each calibration it writes a header row, a data row and, when the
 * session has points, a table of point values. Which optional columns appear depends on the
 * calibration's parameter code, and the header and value rows ask the same visibility helpers so
 * their columns line up. Units are read from the first point's strings and stripped from each
 * value, and the file is closed before it is optionally opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    public class GlpToCsvConverter : IGlpToCsvConverter
    {
        /// <summary>
        /// The file is overwritten, not appended to. A null glpData still produces a file with only
        /// the three title lines.
        /// </summary>
        public void Export(IEnumerable<HandheldDescription> glpData, string fileName, bool openFile, IGlpSettings glpSettings, IParamCodeStringService paramCodeStringService)
        {
            // The writer is disposed at the end of this block, which flushes and closes the file
            // before the optional open below.
            using (var sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Windows-1252")))
            {
                sw.WriteLine("KorDSS GLP FILE EXPORT");
                sw.WriteLine(string.Empty);
                // Index 1 is the delimiter and index 0 the value, so label and value fall in
                // separate columns. With ',' the value is the local time, then ",", a space and
                // the daylight-saving time zone name.
                sw.WriteLine("FILE CREATED:{1}{0}", DateTime.Now + glpSettings.CsvDelimiterChar.ToString() + ' ' + TimeZone.CurrentTimeZone.DaylightName, glpSettings.CsvDelimiterChar);

                if (glpData != null)
                {
                    foreach (var handheld in glpData)
                    {
                        sw.WriteLine(string.Empty);
                        sw.WriteLine(string.Empty);
                        // Each handheld line uses the same pattern: label, delimiter, value.
                        sw.WriteLine("INSTRUMENT SERIAL NUMBER:{1}{0}", handheld.HandheldSN, glpSettings.CsvDelimiterChar);
                        sw.WriteLine("INSTRUMENT FIRMWARE VERSION:{1}{0}", handheld.HandheldFW, glpSettings.CsvDelimiterChar);
                        sw.WriteLine("INSTRUMENT MODEL NUMBER:{1}{0}", handheld.Description, glpSettings.CsvDelimiterChar);

                        foreach (var sensor in handheld.SensorDescriptionInfo)
                        {
                            foreach (var calSession in sensor.SensorCalInfo)
                            {
                                // These defaults stand in the calibration row when the session has
                                // no points: empty slope units and slopes of 0.
                                string preCalUnit = string.Empty, sensorUnit = string.Empty;
                                float slope = 0f, slopePer = 0f;
                                char delimiter = glpSettings.CsvDelimiterChar;

                                // If there is no cal points, make all value readings to be 0
                                if (calSession.CalPointList.Any())
                                {
                                    // Only the first point supplies the units and slope values
                                    // shown in the calibration row; later points do not affect it.
                                    preCalUnit = calSession.CalPointList.First().SlopeUnit;
                                    sensorUnit = calSession.CalPointList.First().SlopePercentUnit;
                                    slope = calSession.CalPointList.First().Slope;
                                    slopePer = calSession.CalPointList.First().SlopePercent;
                                }

                                // Aggregate all notes
                                string notes = calSession.NotesList.Aggregate(string.Empty, (current, note) => current + (note.Note + ";"));

                                sw.WriteLine(string.Empty);        // Blank line
                                // The fixed labels are joined by {0}, which becomes the delimiter.
                                // The two slope columns share one visibility check, so either both
                                // appear or neither does. Each one ends with its own delimiter.
                                sw.WriteLine("SENSOR NAME" 
                                            + "{0}" 
                                            + "SENSOR SERIAL NUMBER"
                                            + "{0}" 
                                            + "SENSOR FIRMWARE VERSION"
                                            + "{0}"
                                            + "CALIBRATION DATE"
                                            + "{0}"
                                            + "CALIBRATION STATUS"
                                            + "{0}" 
                                            + "USER ID"
                                            + "{0}"
                                            + "PARAMETER TYPE"
                                            + "{0}"
                                            + "NOTE"
                                            + "{0}"
                                            + (IsSlopeVisible(calSession.CalParm) ? string.Format("SLOPE ({0})" + delimiter, preCalUnit) : string.Empty)
                                            + (IsSlopeVisible(calSession.CalParm) ? string.Format("SLOPE ({0})" + delimiter, sensorUnit) : string.Empty), delimiter);

                                // The values must follow the header's column order. Notes are
                                // joined with ';' after every note, so the notes "a" and "b"
                                // become "a;b;", and no notes give an empty column.
                                sw.WriteLine(sensor.SensorName 
                                            + delimiter 
                                            + sensor.SensorSN 
                                            + delimiter
                                            + sensor.SensorFW
                                            + delimiter 
                                            + calSession.SensorCalDateStr 
                                            + delimiter
                                            + calSession.CalStatus
                                            + delimiter
                                            + calSession.CalibratorName
                                            + delimiter
                                            + calSession.ParamName 
                                            + delimiter
                                            + notes 
                                            + delimiter
                                            + (IsSlopeVisible(calSession.CalParm) ? slope.ToString() + delimiter : string.Empty)
                                            + (IsSlopeVisible(calSession.CalParm) ? slopePer.ToString() + delimiter : string.Empty));
                                // The point table is written only for a non-empty list, because
                                // the helper reads the first point without checking.
                                if (calSession.CalPointList.Any())
                                {
                                    WriteCalibrationValueIncludingSensorSlopeAndPercent(sw, delimiter, paramCodeStringService, calSession);
                                }
                                // The dashed line ends each calibration block, whether or not a
                                // point table was written.
                                sw.WriteLine("------------------------------------------------");
                            }
                        }
                    }

                    
                }
            }

            // Process.Start with a file path opens the file in the program associated with its
            // extension.
            if (openFile)
            {
                Process.Start(fileName);
            }
        }
        
        #region Common Methods

        /// <summary>
        /// Precondition: CalPointList has at least one point. The helper writes a blank line, a
        /// header naming the parameter and temperature units, then one row per point.
        /// </summary>
        private void WriteCalibrationValueIncludingSensorSlopeAndPercent(StreamWriter sw, char delimiter, IParamCodeStringService paramCodeStringService, CalInfo calSession)
        {
            // Note: The following variables are being used rather than calling methods 
            //       as the statements were too long and more difficult to read.
            string tempUnit = paramCodeStringService.GetUnitName(calSession.CalPointList.First().TempType);
            // The parameter's unit name is used when it has one. Otherwise the parameter's name
            // fills the calibration-value header.
            string paramUnit = (paramCodeStringService.GetUnitName(calSession.CalParm) == string.Empty)
                                   ? paramCodeStringService.GetName(calSession.CalParm)
                                   : paramCodeStringService.GetUnitName(calSession.CalParm);
            string preCalUnit = GetPreCalUnitFromCalPointList(calSession.CalPointList, calSession.CalParm);
            string sensorUnit = GetSensorUnitFromCalPointList(calSession.CalPointList, calSession.CalParm);

            sw.WriteLine(string.Empty);
            
            // {0} is paramUnit and {1} is tempUnit. The optional labels are appended in the same
            // order and under the same checks as the values in each point row.
            sw.WriteLine("CALIBRATION VALUE ({0})"
                + delimiter + "TEMPERATURE ({1})" + delimiter
                + (IsSensorValueVisible(calSession.CalParm) ? string.Format("SENSOR VALUE ({0})", sensorUnit) + delimiter : string.Empty)
                + (IsMethodVisible(calSession.CalParm) ? "METHOD" + delimiter : string.Empty)
                + (IsPreCalValueVisible(calSession.CalParm) ? string.Format("PRE CAL VALUE ({0})" + delimiter, preCalUnit) : string.Empty)
                + (IsCellConstantVisible(calSession.CalParm) ? "CELL CONSTANT" + delimiter : string.Empty)
                + (IsGainVisible(calSession.CalParm) ? "GAIN" + delimiter : string.Empty)
                + (IsCalOffsetVisible(calSession.CalParm) ? "CAL OFFSET" + delimiter : string.Empty),
                paramUnit, tempUnit);

            // Unit text is removed from the string values so that mostly numbers remain. A
            // SensorValueStr of "12.5 mV" with unit "mV" becomes "12.5 ". If no unit was found,
            // the default "_" is what Replace removes.
            foreach (var calPoint in calSession.CalPointList)
            {
                sw.WriteLine(
                    calPoint.PostCalValue.ToString() + delimiter
                    + calPoint.Temperature + delimiter
                    + (IsSensorValueVisible(calSession.CalParm) ? calPoint.SensorValueStr.Replace(sensorUnit, string.Empty) + delimiter : string.Empty)
                    + (IsMethodVisible(calSession.CalParm) ? calPoint.Method + delimiter : string.Empty)
                    + (IsPreCalValueVisible(calSession.CalParm) ? (calPoint.PreCalValue.Replace(preCalUnit, string.Empty) + delimiter) : string.Empty)
                    + (IsCellConstantVisible(calSession.CalParm) ? calPoint.CellConst + delimiter : string.Empty)
                    + (IsGainVisible(calSession.CalParm) ? calPoint.Gain + delimiter : string.Empty)
                    + (IsCalOffsetVisible(calSession.CalParm) ? calPoint.CalOffset : string.Empty));
            }
        }

        /// <summary>
        /// The unit is taken from the first point's PreCalValue by splitting on spaces. The second
        /// token is the unit, and a third token, if present, is added after a space. For example,
        /// "7.00 mS cm" gives "mS cm", while "7.00" gives "_". Tokens after the third are dropped.
        /// The result is "_" when the list is empty or the column is hidden.
        /// </summary>
        private string GetPreCalUnitFromCalPointList(IList<CalPointEntity> calPointList, ParamCode paramCode)
        {
            string result = "_";

            if (calPointList.Any() && IsPreCalValueVisible(paramCode))
            {
                var temp = calPointList.First().PreCalValue.Split(' ');
                if (temp.Count() > 1)
                {
                    result = temp[1];
                }
                if (temp.Count() > 2)
                {
                    result = result + ' ' + temp[2];
                }
            }

            return result;
        }

        /// <summary>
        /// Works like the pre-cal unit lookup, but on SensorValueStr. For example, "-59.2 mV" gives
        /// "mV".
        /// </summary>
        private string GetSensorUnitFromCalPointList(IList<CalPointEntity> calPointList, ParamCode paramCode)
        {
            string result = "_";

            if (calPointList.Any() && IsSensorValueVisible(paramCode))
            {
                var temp = calPointList.First().SensorValueStr.Split(' ');
                if (temp.Count() > 1)
                {
                    result = temp[1];
                }
                if (temp.Count() > 2)
                {
                    result = result + ' ' + temp[2];
                }
            }

            return result;
        }

        /// <summary>
        /// These helpers pass the parameter code to CalFieldsVisibilityConverter. The header and
        /// value rows both call them, so changing one check shows or hides a whole column.
        /// </summary>
        private bool IsGainVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsGainVisible(paramCode);
        }

        private bool IsSensorValueVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsSensorValueVisible(paramCode);
        }

        private bool IsSlopeVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsSlopeVisible(paramCode);
        }

        private bool IsPreCalValueVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsPreCalValueVisible(paramCode);
        }

        private bool IsCellConstantVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsCellConstantVisible(paramCode);
        }

        /// <summary>
        /// Cal offset is the last optional column. In the point rows its value is not followed by a
        /// delimiter.
        /// </summary>
        private bool IsCalOffsetVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsCalOffsetVisible(paramCode);
        }

        /// <summary>
        /// Method sits between sensor value and pre-cal value in both the header and the rows.
        /// </summary>
        private bool IsMethodVisible(ParamCode paramCode)
        {
            return CalFieldsVisibilityConverter.IsMethodVisible(paramCode);
        }

        #endregion
    }
}
