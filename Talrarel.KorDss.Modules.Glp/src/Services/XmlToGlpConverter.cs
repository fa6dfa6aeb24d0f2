/*
 * Loads a GLP XML export and saves one calibration record for each GLPRecord element under the
 * Level3Software root. Import runs the flow. For every record it opens a fresh unit of work and
 * fills a new CalibrationInfoEntity through the three Get helpers (handheld, then sensor, then
 * calibration data). It then saves the entity through the repository into that unit's session and
 * commits. The helpers read child elements relative to the record node and write onto the shared
 * entity. A parse error inside any helper surfaces as an exception that Import turns into a false
 * result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Common.Enums;
using HandheldInformation = Talrarel.KorDss.Domain.Entities.HandheldTypeEntity;
using CalPoint = Talrarel.KorDss.Domain.Entities.CalPointEntity;
using SensorInformation = Talrarel.KorDss.Domain.Entities.SensorTypeEntity;
using CalibrationInfoEntity = Talrarel.KorDss.Domain.Entities.CalibrationInfoEntity;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    // Imports the .xml GLP file into the database
    class XmlToGlpConverter : IXmlToGlpConverter
    {
        /// <summary>
        /// Creates the unit of work that each imported record is saved and committed in.
        /// </summary>
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        /// <summary>
        /// Saves each built entity into the session of the current record's unit of work.
        /// </summary>
        private readonly ICalibrationInfoRepository _calibrationInfoRepository;

        public XmlToGlpConverter(
            IUnitOfWorkFactory unitOfWorkFactory, ICalibrationInfoRepository calibrationInfoRepository)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _calibrationInfoRepository = calibrationInfoRepository;
        }

        // Imports the .xml GLP file into the database
        public bool Import(string fullFileNamePath)
        {
            // A missing path returns false before any XML is read; XmlDocument.Load opens the file
            // again, so if the file disappears in between, the catch below handles it.
            if (false == File.Exists(fullFileNamePath))
            {
                return false;
            }
            // Every failure from here on ends in the catch and gives false, from XML that is not
            // well formed to a bad number in one record, and nothing reports which record failed.
            try
            {
                var glpXmlDoc = new XmlDocument();
                glpXmlDoc.Load(fullFileNamePath);

                if (glpXmlDoc.DocumentElement == null)
                {
                    return false;
                }

                // The path is absolute, so only GLPRecord children of a root element named
                // Level3Software match; a file with any other root yields an empty list, the loop
                // does nothing, and Import returns true having saved nothing.
                var glpNodeList = glpXmlDoc.DocumentElement.SelectNodes("/Level3Software/GLPRecord");  
                if (glpNodeList == null)
                {
                    return false;
                }

                foreach(XmlNode glpRecordNode in glpNodeList)
                {
                    // each update is done one record at a time and not in bulk
                    using (var unitOfWork = _unitOfWorkFactory.Create())
                    {
                        // A new entity per record; the helpers fill it in place and leave any
                        // field whose element is absent at the entity's default.
                        var calPoint = new CalibrationInfoEntity();
                        GetHandheldInformation(calPoint, glpRecordNode);
                        GetSensorInformation(calPoint, glpRecordNode, unitOfWork);
                        GetCalibrationInformation(calPoint, glpRecordNode);
                        _calibrationInfoRepository.Save(unitOfWork.Session, calPoint);
                        // Because each record commits in its own unit of work, records before a
                        // failing one stay saved even though Import then returns false.
                        unitOfWork.Commit();
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads Sensor/CalibrationData under the record: date, status, user, parameter, notes, and
        /// up to three calibration points, each element optional. Integer fields go through
        /// Int32.Parse and are cast straight to the enum, so a number with no matching member is
        /// stored as is, while non-numeric text throws and fails the import.
        /// </summary>
        private void GetCalibrationInformation(CalibrationInfoEntity calPoint, XmlNode glpRecordNode)
        {
            var calInformationNode = glpRecordNode.SelectSingleNode("Sensor/CalibrationData/Date");
            if (calInformationNode != null)
            {
                calPoint.SensorCalDate = new SqlCeConstrainedDateTime(
                    ParseDate(calInformationNode.InnerText));
            }

            calInformationNode = glpRecordNode.SelectSingleNode("Sensor/CalibrationData/CalibrationStatus");
            if (calInformationNode != null)
            {
                calPoint.CalStatus = (SensorCalibrationResult)Int32.Parse(calInformationNode.InnerText);
            }

            calInformationNode = glpRecordNode.SelectSingleNode("Sensor/CalibrationData/UserID");
            if (calInformationNode != null)
            {
                calPoint.CalibratorName = calInformationNode.InnerText;
            }

            calInformationNode = glpRecordNode.SelectSingleNode("Sensor/CalibrationData/ParameterID");
            if (calInformationNode != null)
            {
                calPoint.CalParm = (Talrarel.Common.Enums.ParamCode) Int32.Parse(calInformationNode.InnerText);
            }

            // Every Notes element becomes one note, in document order; each must hold Text and
            // CreationDate children, since a missing one makes SelectSingleNode return null and
            // the InnerText access throws, failing the whole import.
            var notes = glpRecordNode.SelectNodes("Sensor/CalibrationData/Notes");
            if (notes != null)
            {
                foreach (XmlNode index in notes)
                {
                    calPoint.AddNote(new NoteEntity
                        {
                            Note = index.SelectSingleNode("Text").InnerText,
                            NoteCreationDate = ParseDate(index.SelectSingleNode("CreationDate").InnerText)
                        });
                }
            }

            // Only CalibrationPoint1 to CalibrationPoint3 are read, and any higher number is
            // ignored. A missing number is skipped rather than filled, so with only points 1 and 3
            // present CalPointList holds two entries and the second is point 3.
            for (var calIndex = 1; calIndex <= 3; ++calIndex)
            {
                // The point element's presence decides whether a CalPoint is added at all; its
                // children below are each optional.
                calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}", calIndex));
                if (calInformationNode != null)
                {
                    var calibrationPoint = new CalPoint();
                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/PostCalValue", calIndex));
                    if (calInformationNode != null)
                    {
                        // Numeric fields go through FloatService.Parse, while SensorValue, Method,
                        // PreCalValue, CellConst, Gain and CalOffset are kept as raw text.
                        calibrationPoint.PostCalValue = FloatService.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/Temperature", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.Temperature = FloatService.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/CalPointAccepted", calIndex));
                    if (calInformationNode != null)
                    {
                        // bool.Parse accepts only true or false, in any letter case and with
                        // surrounding white space; text such as 1 throws.
                        calibrationPoint.CalPointAccepted = bool.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/QCScore", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.QCScore = (Talrarel.Common.Enums.QcScore)Int32.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/Slope", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.Slope = FloatService.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/SlopePercent", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.SlopePercent = FloatService.Parse(calInformationNode.InnerText);
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/SensorValue", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.SensorValueStr = calInformationNode.InnerText;
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/Method", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.Method = calInformationNode.InnerText;
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/PreCalValue", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.PreCalValue = calInformationNode.InnerText;
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/CellConst", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.CellConst = calInformationNode.InnerText;
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/Gain", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.Gain = calInformationNode.InnerText;
                    }

                    calInformationNode = glpRecordNode.SelectSingleNode(String.Format("Sensor/CalibrationData/CalibrationPoint{0}/CalOffset", calIndex));
                    if (calInformationNode != null)
                    {
                        calibrationPoint.CalOffset = calInformationNode.InnerText;
                    }

                    calPoint.CalPointList.Add(calibrationPoint);
                }
            }
        }

        /// <summary>
        /// Reads the dates the export writes, else the date-only layouts DateTimeService reads.
        /// </summary>
        private static DateTime ParseDate(string text)
        {
            // The export's format is tried first with RoundtripKind, so any Kind the text records
            // is kept; any other text falls back to DateTimeService.ParseDate, which decides on
            // its own failures.
            DateTime date;
            return DateTime.TryParseExact(text, GlpToXmlConverter.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date)
                       ? date
                       : DateTimeService.ParseDate(text);
        }

        /// <summary>
        /// Builds the sensor type from Sensor/SerialNumber and Sensor/ProbeID and copies
        /// Sensor/FirmwareVersion onto the entity.
        /// </summary>
        private void GetSensorInformation(CalibrationInfoEntity calPoint, XmlNode glpRecordNode, IUnitOfWork unitOfWork)
        {
            // Defaults for absent elements: an empty serial number, and Int32.MaxValue cast to
            // ProbeType, which is then stored as the probe.
            var serialNum = "";
            var probeId = (Talrarel.Common.Enums.ProbeType)Int32.MaxValue;

            var sensorInformationNode = glpRecordNode.SelectSingleNode("Sensor/SerialNumber");
            if (sensorInformationNode != null)
            {
                serialNum = sensorInformationNode.InnerText;
            }
            sensorInformationNode = glpRecordNode.SelectSingleNode("Sensor/ProbeID");
            if (sensorInformationNode != null)
            {
                probeId = (Talrarel.Common.Enums.ProbeType) Int32.Parse(sensorInformationNode.InnerText);
            }
            sensorInformationNode = glpRecordNode.SelectSingleNode("Sensor/FirmwareVersion");
            if (sensorInformationNode != null)
            {
                calPoint.SensorFirmwareVersion = sensorInformationNode.InnerText;
            }

            // A new sensor type is created for every record with an empty parameter list, and its
            // address comes from SerialNumToAddress, even when the serial number is the empty
            // default.
            calPoint.SensorTypeEntity = new SensorInformation
                {
                    Address = Talrarel.Common.Utilities.UnitConversion.SerialNumToAddress(serialNum, false),
                    Probe = probeId,
                    SerialNumber = serialNum,
                    SensorParams = new System.Collections.Generic.List<Talrarel.Common.Enums.ParamCode>()
                };
        }

        /// <summary>
        /// Copies the handheld serial number and firmware version as raw text; either is left unset
        /// when its element is missing.
        /// </summary>
        private void GetHandheldInformation(CalibrationInfoEntity calPoint, XmlNode glpRecordNode)
        {
            var handheldNode = glpRecordNode.SelectSingleNode("Handheld/SerialNumber");
            if (handheldNode != null)
            {
                calPoint.HandheldSerialNumber = handheldNode.InnerText;
            }
            handheldNode = glpRecordNode.SelectSingleNode("Handheld/FirmwareVersion");
            if (handheldNode != null)
            {
                calPoint.HandheldFirmwareVersion = handheldNode.InnerText;
            }
        }
    }
}
