using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Writes the same calibration history as XML under a Level3Software root, one GLPRecord
    /// element per calibration, dates and numbers in the invariant culture.
    /// </summary>
    public class GlpToXmlConverter : IGlpToXmlConverter
    {
        /// <summary>
        /// The round-trip layout of the dates written, which the import reads back exactly.
        /// </summary>
        internal const string DateFormat = "o";

        public void Export(IEnumerable<HandheldDescription> glpData, string fileName)
        {
            var xDoc = new XmlDocument();
            var docNode = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(docNode);
            // The cast is safe because AppendChild returns the element it was given.
            var root = (XmlElement)xDoc.AppendChild(xDoc.CreateElement("Level3Software"));

            if (glpData != null)
            {
                foreach (var handheld in glpData)
                {
                    // HandHeld node; a copy goes into each of its calibrations' GLPRecord
                    var hh = xDoc.CreateElement("Handheld");
                    hh.AppendChild(xDoc.CreateElement("SerialNumber")).InnerText = handheld.HandheldSN;
                    hh.AppendChild(xDoc.CreateElement("FirmwareVersion")).InnerText = handheld.HandheldFW;

                    foreach (var sensor in handheld.SensorDescriptionInfo)
                    {
                        // Sensor node; a copy goes into each of its calibrations' GLPRecord
                        var senNode = xDoc.CreateElement("Sensor");
                        // Enum values are written as their integer codes, not names, for the
                        // probe, status and parameter.
                        senNode.AppendChild(xDoc.CreateElement("ProbeID")).InnerText = ((int)sensor.SensorType).ToString();
                        senNode.AppendChild(xDoc.CreateElement("SerialNumber")).InnerText = sensor.SensorSN;
                        senNode.AppendChild(xDoc.CreateElement("FirmwareVersion")).InnerText = sensor.SensorFW;

                        foreach (var calSession in sensor.SensorCalInfo)
                        {
                            // Cal data node, appended to its copy of the sensor node
                            var calNode = xDoc.CreateElement("CalibrationData");
                            calNode.AppendChild(xDoc.CreateElement("Date")).InnerText = calSession.SensorCalDate.Value.ToString(DateFormat, CultureInfo.InvariantCulture);
                            calNode.AppendChild(xDoc.CreateElement("CalibrationStatus")).InnerText = ((int)calSession.CalStatus).ToString();
                            calNode.AppendChild(xDoc.CreateElement("UserID")).InnerText = calSession.CalibratorName;
                            calNode.AppendChild(xDoc.CreateElement("ParameterID")).InnerText = ((int)calSession.CalParm).ToString();

                            // Create notes Node and append to cal data node
                            for (int note = 0; note < calSession.NotesList.Count; note++)
                            {
                                // One Notes element is written per note, each holding its own
                                // creation date and text.
                                var notesChild = xDoc.CreateElement("Notes");
                                notesChild.AppendChild(xDoc.CreateElement("CreationDate")).InnerText = calSession.NotesList[note].NoteCreationDate.ToString(DateFormat, CultureInfo.InvariantCulture);
                                notesChild.AppendChild(xDoc.CreateElement("Text")).InnerText = calSession.NotesList[note].Note;
                                calNode.AppendChild(notesChild);
                            }

                            // Create calPoints Node and append to cal data node
                            for (int point = 0; point < calSession.CalPointList.Count; point++)
                            {
                                // Point element names are numbered from 1, e.g. CalibrationPoint1,
                                // CalibrationPoint2, so each point gets a distinct tag name.
                                var calChild = xDoc.CreateElement(string.Format("CalibrationPoint{0}", point + 1));
                                calChild.AppendChild(xDoc.CreateElement("PostCalValue")).InnerText = calSession.CalPointList[point].PostCalValue.ToString("R", CultureInfo.InvariantCulture);
                                calChild.AppendChild(xDoc.CreateElement("Temperature")).InnerText = calSession.CalPointList[point].Temperature.ToString("R", CultureInfo.InvariantCulture);
                                calChild.AppendChild(xDoc.CreateElement("CalPointAccepted")).InnerText = calSession.CalPointList[point].CalPointAccepted.ToString();
                                calChild.AppendChild(xDoc.CreateElement("QCScore")).InnerText = ((int)calSession.CalPointList[point].QCScore).ToString();
                                calChild.AppendChild(xDoc.CreateElement("SensorValue")).InnerText = calSession.CalPointList[point].SensorValueStr;
                                calChild.AppendChild(xDoc.CreateElement("Slope")).InnerText = calSession.CalPointList[point].Slope.ToString("R", CultureInfo.InvariantCulture);
                                calChild.AppendChild(xDoc.CreateElement("SlopePercent")).InnerText = calSession.CalPointList[point].SlopePercent.ToString("R", CultureInfo.InvariantCulture);
                                calChild.AppendChild(xDoc.CreateElement("Method")).InnerText = calSession.CalPointList[point].Method;
                                // These fields are copied as stored strings, so any unit text is
                                // kept, unlike the CSV export, which strips it.
                                calChild.AppendChild(xDoc.CreateElement("PreCalValue")).InnerText = calSession.CalPointList[point].PreCalValue;
                                calChild.AppendChild(xDoc.CreateElement("CellConst")).InnerText = calSession.CalPointList[point].CellConst;
                                calChild.AppendChild(xDoc.CreateElement("Gain")).InnerText = calSession.CalPointList[point].Gain;
                                calChild.AppendChild(xDoc.CreateElement("CalOffset")).InnerText = calSession.CalPointList[point].CalOffset;
                                calNode.AppendChild(calChild);
                            }

                            // The calibration element is attached only after all its notes and
                            // points have been added.
                            // Each calibration gets its own GLPRecord holding copies of its
                            // handheld and sensor, as the import reads one of each per record.
                            var main = root.AppendChild(xDoc.CreateElement("GLPRecord"));
                            main.AppendChild(hh.CloneNode(true));
                            main.AppendChild(senNode.CloneNode(true)).AppendChild(calNode);
                        }
                    }
                }
            }

            // Save the XML file
            xDoc.Save(fileName);
        }
        
    }
}
