/*
 * Writes the readings of a measurement session to an XML file and reads them back as entities.
 * ExportMeasurements builds the whole document in memory, one SensorParameterMeasurementsList
 * element per measurement with its time as ticks, its error code and one dataPoints element per
 * reading, then replaces any file at the path. ImportMeasurements walks the same element names
 * under the same root, so both methods must agree on every name; the private helpers read single
 * child elements and fall back to defaults when one is absent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.IO;
using Talrarel.Common.Enums;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.DataAccess.Services
{
    public class DataPointsXmlFileProcessor : IDataPointsXmlFileProcessor
    {

        public void ExportMeasurements(IList<MultiSensorParameterMeasurementEntity> multiSensorParameterMeasurementEntityList,
            string fullXmlFileNameWithPath)
        {
            var xmlDocument = new XmlDocument();
            var xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocument.AppendChild(xmlDeclaration);

            // file root
            var rootElement = (XmlElement)xmlDocument.AppendChild(xmlDocument.CreateElement("Level3MultiSensorParameterMeasurement"));

            // multi sensor parameter measurement data record 
            var multiSensorParameterMeasurementDataRecord = xmlDocument.CreateElement("MultiSensorParameterMeasurementDataRecord");

            foreach (var multiSensorParameterMeasurementEntity in multiSensorParameterMeasurementEntityList)
            {
                var sensorParameterMeasurementsList = xmlDocument.CreateElement("SensorParameterMeasurementsList");

                // Time is stored as raw ticks, so DateTimeKind is not kept; e.g. one second past
                // DateTime.MinValue is written as 10000000.
                sensorParameterMeasurementsList
                    .AppendChild(xmlDocument.CreateElement("DateTime"))
                    .InnerText = (multiSensorParameterMeasurementEntity.Time.Ticks)
                    .ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat);

                sensorParameterMeasurementsList
                    .AppendChild(xmlDocument.CreateElement("ErrorCode"))
                    .InnerText = (multiSensorParameterMeasurementEntity.ErrorCode)
                    .ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat);

                foreach (var sensorParameterMeasurementEntity in multiSensorParameterMeasurementEntity.SensorParameterMeasurements)
                {
                    var dataPointsElement = xmlDocument.CreateElement("dataPoints");

                    dataPointsElement.AppendChild(xmlDocument.CreateElement("SensorSerialNumber"))
                        .InnerText = sensorParameterMeasurementEntity.SensorSerialNumber;
                    // The ParamCode is written as its integer value, which the importer maps back
                    // by searching the enum's values.
                    dataPointsElement.AppendChild(xmlDocument.CreateElement("Parameter"))
                        .InnerText = ((int) sensorParameterMeasurementEntity.Parameter)
                        .ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat);
                    dataPointsElement.AppendChild(xmlDocument.CreateElement("Value"))
                        .InnerText = (sensorParameterMeasurementEntity.Value)
                        .ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat);

                    sensorParameterMeasurementsList.AppendChild(dataPointsElement);
                }
                multiSensorParameterMeasurementDataRecord.AppendChild(sensorParameterMeasurementsList);
            }
            rootElement.AppendChild(multiSensorParameterMeasurementDataRecord);

            // erase file if exist
            if (File.Exists(fullXmlFileNameWithPath))
            {
                File.Delete(fullXmlFileNameWithPath);
            }

            xmlDocument.Save(fullXmlFileNameWithPath);
        }

        public IList<MultiSensorParameterMeasurementEntity> ImportMeasurements(string fullXmlFileNameWithPath)
        {
            var multiSensorParameterMeasurementEntityList = new List<MultiSensorParameterMeasurementEntity>();

            // No file means no readings, e.g. when Save's export did not run or the file was
            // removed.
            if (!File.Exists(fullXmlFileNameWithPath))
            {
                return multiSensorParameterMeasurementEntityList;
            }

            var multiSensorParameterMeasurementDataRecordNodes = GetMultiSensorParameterMeasurementDataRecordNodes(fullXmlFileNameWithPath);
            // Null only when the document has no root element; a root with another name gives an
            // empty node list, which also ends in an empty result.
            if (multiSensorParameterMeasurementDataRecordNodes == null)
            {
                return multiSensorParameterMeasurementEntityList;
            }

            foreach (XmlNode multiSensorParameterMeasurementDataRecordNode in multiSensorParameterMeasurementDataRecordNodes)
            {
                // Relative XPath: only direct SensorParameterMeasurementsList children of the
                // record are read, each becoming one entity in file order.
                var sensorParameterMeasurementsLists = multiSensorParameterMeasurementDataRecordNode.SelectNodes("SensorParameterMeasurementsList");

                if (sensorParameterMeasurementsLists == null) continue;

                foreach (XmlNode sensorParameterMeasurementsList in sensorParameterMeasurementsLists)
                {

                    var multiSensorParameterMeasurementEntity = new MultiSensorParameterMeasurementEntity
                    {
                        ErrorCode = GetErrorCodeFromMultiSensorParameterMeasurementDataRecordNode(sensorParameterMeasurementsList),
                        Time = GetTimeFromMultiSensorParameterMeasurementDataRecordNode(sensorParameterMeasurementsList),
                        SensorParameterMeasurements = GetSensorParameterMeasurementsFromMultiSensorParameterMeasurementDataRecordNode(sensorParameterMeasurementsList)
                    };

                    multiSensorParameterMeasurementEntityList.Add(multiSensorParameterMeasurementEntity);
                }
            }
            return multiSensorParameterMeasurementEntityList;
        }

        private IList<SensorParameterMeasurementEntity> GetSensorParameterMeasurementsFromMultiSensorParameterMeasurementDataRecordNode(XmlNode multiSensorParameterMeasurementDataRecordNode)
        {
            var sensorParameterMeasurementEntityList = new List<SensorParameterMeasurementEntity>();

            var dataPointsNodes = multiSensorParameterMeasurementDataRecordNode.SelectNodes("dataPoints");
            if (dataPointsNodes == null) return sensorParameterMeasurementEntityList;

            // Cast is needed because XmlNodeList is not generic; each dataPoints child becomes one
            // entity, with defaults for any missing field.
            sensorParameterMeasurementEntityList.AddRange(
                dataPointsNodes
                    .Cast<XmlNode>()
                    .Select(dataPointsNode => new SensorParameterMeasurementEntity
                                            {
                                                SensorSerialNumber =
                                                    GetSensorParameterMeasurementEntitySerialNumber(dataPointsNode),
                                                Value = GetSensorParameterMeasurementEntityValue(dataPointsNode),
                                                Parameter = GetSensorParameterMeasurementEntityParameter(dataPointsNode)
                                            }));
            return sensorParameterMeasurementEntityList;
        }

        private ParamCode GetSensorParameterMeasurementEntityParameter(XmlNode node)
        {
            var parameterCodeNode = node.SelectSingleNode("Parameter");
            // A missing Parameter gives ParamCode.None; present text must parse as an integer and
            // match some ParamCode value, or First throws, e.g. text 7 needs a member whose value
            // is 7.
            if (parameterCodeNode == null) return ParamCode.None;
            var intResult = int.Parse(parameterCodeNode.InnerText);
            return Enum.GetValues(typeof (ParamCode)).Cast<ParamCode>().First(x => (int)x == intResult);
        }

        private float GetSensorParameterMeasurementEntityValue(XmlNode node)
        {
            var valueNode = node.SelectSingleNode("Value");
            // A missing Value reads as 0; present text is parsed by FloatService.Parse.
            if (valueNode == null) return 0;
            return FloatService.Parse(valueNode.InnerText);
        }

        private string GetSensorParameterMeasurementEntitySerialNumber(XmlNode node)
        {
            var serialNumberNode = node.SelectSingleNode("SensorSerialNumber");
            if (serialNumberNode == null) return string.Empty;
            return serialNumberNode.InnerText;
        }

        private int GetErrorCodeFromMultiSensorParameterMeasurementDataRecordNode(XmlNode multiSensorParameterMeasurementDataRecordNodes)
        {
            var errorCodeNode = multiSensorParameterMeasurementDataRecordNodes.SelectSingleNode("ErrorCode");
            // A missing ErrorCode reads as 0; present text goes through int.Parse without a format
            // provider.
            if (errorCodeNode == null) return 0;
            return int.Parse(errorCodeNode.InnerText);
        }

        private System.DateTime GetTimeFromMultiSensorParameterMeasurementDataRecordNode(XmlNode multiSensorParameterMeasurementDataRecordNodes)
        {
            var dateTimeNode = multiSensorParameterMeasurementDataRecordNodes.SelectSingleNode("DateTime");
            // A missing DateTime gives DateTime.MinValue; otherwise the ticks are parsed with
            // en-US rules and new DateTime(ticks) gives Kind Unspecified, throwing for ticks
            // outside the DateTime range.
            if (dateTimeNode == null) return System.DateTime.MinValue;
            var ticks = long.Parse(dateTimeNode.InnerText, CultureInfo.GetCultureInfo("en-US").NumberFormat);
            return new System.DateTime(ticks);
        }

        private XmlNodeList GetMultiSensorParameterMeasurementDataRecordNodes(string fullFileNamePath)
        {
            var xmlDocument = new XmlDocument();
            // With no resolver, loading resolves no external resources such as a DTD or external
            // entities named in the file.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(fullFileNamePath);

            if (xmlDocument.DocumentElement != null)
            {
                // Every record element under the root is returned, though ExportMeasurements
                // writes only one.
                return xmlDocument.DocumentElement.SelectNodes("/Level3MultiSensorParameterMeasurement/MultiSensorParameterMeasurementDataRecord");
            }
            return null;
        }
    }
}
