/*
 * Saves an instrument configuration as an XML file and rebuilds one from such a file. Export
 * builds one XDocument holding the handheld settings, site groups, independent sites, users and
 * one element per sensor, with helpers that turn each site or sensor config into elements. Import
 * loads the file, takes its first element as the root, and reads children by name into a new
 * InstrumentConfig, writing into nested objects rather than replacing them. Element names written
 * by Export and read by Import must match exactly. A missing element or unparsable value on import
 * throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    /// <summary>
    /// Handles both directions in one class, so the element names used by Export and Import sit
    /// side by side and can be kept in step.
    /// </summary>
    public class InstrumentConfigXmlPorter : IInstrumentConfigPorter
    {
        /// <summary>
        /// Each value is passed to XElement as an object, and LINQ to XML formats it. Bool,
        /// DateTime, TimeSpan and float go through XmlConvert, so true becomes "true" and ten
        /// minutes becomes "PT10M". Enums go through ToString and are written by name, which is the
        /// text Enum.Parse reads back in Import.
        /// </summary>
        public void Export(Domain.Models.Config.InstrumentConfig config, string filepath)
        {
            // The declaration marks the file as standalone UTF-8. Element order inside Handheld
            // differs from the order Import reads it in, which is harmless because Import looks
            // each element up by name.
            XDocument document = new XDocument(
                new XDeclaration("1.0", "UTF-8", "yes"),
                new XElement("InstrumentConfig",

                    new XElement("Name", config.Name),
                    new XElement("CreationDate", config.CreationDate),

                    new XElement("Handheld",
                        new XElement("Name", config.Handheld.Name),
                        new XElement("ClockType", config.Handheld.ClockType),
                        new XElement("SamplingMode", config.Handheld.SamplingMode),
                        new XElement("AveragingMode", config.Handheld.AveragingMode),
                        new XElement("IsLanguageSyncEnabled", config.Handheld.IsLanguageSyncEnabled),
                        new XElement("AutoShutoffInterval", config.Handheld.AutoShutoffInterval),
                        new XElement("IsAutoShutoffEnabled", config.Handheld.IsAutoShutoffEnabled),
                        new XElement("Language", config.Handheld.Language),
                        new XElement("LoggingInterval", config.Handheld.LoggingInterval),
                        new XElement("LoggingType", config.Handheld.LoggingType),
                        new XElement("IsProtectCalEnabled", config.Handheld.IsProtectCalEnabled),
                        new XElement("IsStableHoldEnabled", config.Handheld.IsStableHoldEnabled),
                        new XElement("IsAutoStableAudioEnabled", config.Handheld.IsAutoStableAudioEnabled),
                        new XElement("IsContinuousModeEnabled", config.Handheld.IsContinuousModeEnabled),
                        new XElement("IsSampleLoggingEnabled", config.Handheld.IsSampleLoggingEnabled),
                        new XElement("SampleCount", config.Handheld.SampleCount),
                        new XElement("SamplePeriod", config.Handheld.SamplePeriod),
                        new XElement("RadixType", config.Handheld.RadixType),
                        new XElement("LcdBrightness", config.Handheld.LcdBrightness.Value),
                        new XElement("BacklightMode", config.Handheld.BacklightMode),
                        new XElement("GpsMode", config.Handheld.GpsMode),
                        new XElement("UserSalinity", config.Handheld.UserSalinity),
                        new XElement("BarometerRecalIntervalEnabled", config.Handheld.BarometerRecalInterval.IsEnabled),
                        new XElement("BarometerRecalIntervalDays", config.Handheld.BarometerRecalInterval.Days),
                        new XElement("IncludedUserDefinedFields", config.Handheld.UserDefinedFields.IncludedFields.Select(x => new XElement("Field", x))),
                        new XElement("UserDefinedField1",
                            new XElement("IsEnabled", config.Handheld.UserDefinedFields.Field1.IsEnabled),
                            new XElement("SelectedField", config.Handheld.UserDefinedFields.Field1.SelectedField)),
                        new XElement("UserDefinedField2",
                            new XElement("IsEnabled", config.Handheld.UserDefinedFields.Field2.IsEnabled),
                            new XElement("SelectedField", config.Handheld.UserDefinedFields.Field2.SelectedField)),
                        new XElement("SiteGroups", config.Handheld.SiteGroups.Select(siteGroup => new XElement("SiteGroup", new XElement("Name", siteGroup.Name), new XElement("Sites", siteGroup.Sites.Select(CreateSiteElement))))),
                        new XElement("IndependentSites", config.Handheld.IndividualSites.Select(CreateSiteElement)),
                        new XElement("Users", config.Handheld.Users.Select(x => new XElement("Name", x.Name)))),

                    new XElement("Conductivity", CreateCalibratableSensorConfigElements(config.CT.Conductivity)),
                    new XElement("Temperature", CreateSensorConfigElements(config.CT.Temperature)),
                    new XElement("Ammonium", CreateCalibratableSensorConfigElements(config.Ammonium)),
                    new XElement("Chloride", CreateCalibratableSensorConfigElements(config.Chloride)),
                    new XElement("Depth", CreateDepthSensorConfigElements(config.Depth)),
                    new XElement("Nitrate", CreateCalibratableSensorConfigElements(config.Nitrate)),
                    new XElement("Odo", CreateCalibratableSensorConfigElements(config.Odo)),
                    new XElement("Turbidity", CreateCalibratableSensorConfigElements(config.Turbidity)),
                    new XElement("Orp", CreateCalibratableSensorConfigElements(config.PhOrp.Orp)),
                    new XElement("pH",
                        new XElement("BufferType", config.PhOrp.Ph.BufferType),
                        CreateCalibratableSensorConfigElements(config.PhOrp.Ph))));

            // Save overwrites any file already at this path.
            document.Save(filepath);
        }

        /// <summary>
        /// Writes latitude and longitude as two separate elements, and the image file name under
        /// the element name ImageName. ParseSite reads these same names back. Each custom field
        /// keeps its numeric Id alongside its Text.
        /// </summary>
        private XElement CreateSiteElement(Domain.Models.Sites.Site site)
        {
            return new XElement("Site",
                new XElement("Name", site.Name),
                new XElement("CreationDate", site.CreationDate),
                new XElement("GpsLatitude", site.GpsCoordinate.Latitude),
                new XElement("GpsLongitude", site.GpsCoordinate.Longitude),
                new XElement("Description", site.Description),
                new XElement("ImageName", site.ImageFileName),
                new XElement("CustomFields",
                    site.SiteFields.Select(field => new XElement("Field",
                        new XElement("Id", field.Id),
                        new XElement("Text", field.Text)))));
        }

        /// <summary>
        /// Returns a list, so the caller can place all five elements directly inside its own sensor
        /// element. The pH caller puts BufferType ahead of them in the same element.
        /// ReadCalibratableSensorConfigNode expects exactly these names.
        /// </summary>
        private List<XElement> CreateCalibratableSensorConfigElements(CalibratableSensorConfig config)
        {
            return new List<XElement>
            {
                new XElement("IsAutoStableEnabled", config.IsAutoStableEnabled),
                new XElement("StabilityValue", config.StabilityValue),
                new XElement("StabilityValueType", config.StabilityValueType),
                new XElement("IsRecalIntervalEnabled", config.RecalInterval.IsEnabled),
                new XElement("RecalIntervalDays", config.RecalInterval.Days)
            };
        }

        /// <summary>
        /// Same as the calibratable set but without a recalibration interval. It is used here only
        /// for Temperature, and ReadSensorConfigNode mirrors it.
        /// </summary>
        private List<XElement> CreateSensorConfigElements(SensorConfig config)
        {
            return new List<XElement>
            {
                new XElement("IsAutoStableEnabled", config.IsAutoStableEnabled),
                new XElement("StabilityValue", config.StabilityValue),
                new XElement("StabilityValueType", config.StabilityValueType)
            };
        }

        /// <summary>
        /// Depth writes only its recalibration interval, with no stability settings.
        /// </summary>
        private List<XElement> CreateDepthSensorConfigElements(DepthSensorConfig config)
        {
            return new List<XElement>
            {
                new XElement("IsRecalIntervalEnabled", config.RecalInterval.IsEnabled),
                new XElement("RecalIntervalDays", config.RecalInterval.Days)
            };
        }

        /// <summary>
        /// Builds a fresh config rather than changing an existing one. Failures surface as
        /// exceptions: XmlException for malformed XML, and for a missing or malformed element,
        /// NullReferenceException, ArgumentNullException, FormatException or ArgumentException.
        /// </summary>
        public Domain.Models.Config.InstrumentConfig Import(string filepath)
        {
            // File.Exists also returns false for a null or invalid path or one the caller cannot
            // read. Each of these cases becomes the same FileNotFoundException, with no message or
            // file name.
            if (!File.Exists(filepath))
            {
                throw new FileNotFoundException();
            }

            // Import assigns into objects such as Handheld, CT, LcdBrightness and the
            // recalibration intervals without creating them. This constructor must therefore
            // supply them.
            Domain.Models.Config.InstrumentConfig result = new Domain.Models.Config.InstrumentConfig();

            XDocument doc;
            // With DTD processing prohibited, any DOCTYPE makes loading throw XmlException. With a
            // null resolver, no external resources are fetched.
            XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(filepath, readerSettings))
            {
                doc = XDocument.Load(reader);
            }
            // The root element's name is not checked, so any XML file is accepted at this point.
            // It fails only when an expected child is missing.
            XElement root = doc.Elements().First();

            // The Value property throws NullReferenceException when Name is missing. By contrast,
            // the string cast used for the handheld name yields null.
            result.Name = root.Element("Name").Value;
            // The explicit DateTime conversion parses with XmlConvert, matching the round-trip
            // format Export wrote.
            result.CreationDate = (DateTime)root.Element("CreationDate");

            XElement handheldNode = root.Element("Handheld");
            result.Handheld.Name = (string)handheldNode.Element("Name");
            // The TimeSpan conversion expects an ISO 8601 duration such as "PT10M", the form
            // Export produced.
            result.Handheld.AutoShutoffInterval = (TimeSpan)handheldNode.Element("AutoShutoffInterval");
            // Enum.Parse is case-sensitive and also accepts numeric text. An unknown name throws
            // ArgumentException.
            result.Handheld.ClockType = (ClockType)Enum.Parse(typeof(ClockType), handheldNode.Element("ClockType").Value);
            result.Handheld.IsAutoShutoffEnabled = (bool)handheldNode.Element("IsAutoShutoffEnabled");
            result.Handheld.IsLanguageSyncEnabled = (bool)handheldNode.Element("IsLanguageSyncEnabled");
            result.Handheld.IsProtectCalEnabled = (bool)handheldNode.Element("IsProtectCalEnabled");
            result.Handheld.IsStableHoldEnabled = (bool)handheldNode.Element("IsStableHoldEnabled");
            result.Handheld.IsAutoStableAudioEnabled = (bool)handheldNode.Element("IsAutoStableAudioEnabled");
            result.Handheld.IsContinuousModeEnabled = (bool)handheldNode.Element("IsContinuousModeEnabled");
            result.Handheld.IsSampleLoggingEnabled = (bool)handheldNode.Element("IsSampleLoggingEnabled");
            // Explicit int and bool conversions throw ArgumentNullException when the element is
            // missing, and FormatException when its text does not parse.
            result.Handheld.SampleCount = (int)handheldNode.Element("SampleCount");
            result.Handheld.SamplePeriod = (int)handheldNode.Element("SamplePeriod");
            result.Handheld.BarometerRecalInterval.IsEnabled = (bool)handheldNode.Element("BarometerRecalIntervalEnabled");
            result.Handheld.BarometerRecalInterval.Days = (int)handheldNode.Element("BarometerRecalIntervalDays");
            result.Handheld.Language = (HandheldLanguage)Enum.Parse(typeof(HandheldLanguage), handheldNode.Element("Language").Value);
            result.Handheld.LoggingInterval = (TimeSpan)handheldNode.Element("LoggingInterval");
            result.Handheld.LoggingType = (LoggingType)Enum.Parse(typeof(LoggingType), handheldNode.Element("LoggingType").Value);
            result.Handheld.RadixType = (RadixType)Enum.Parse(typeof(RadixType), handheldNode.Element("RadixType").Value);
            result.Handheld.SamplingMode = (SamplingMode)Enum.Parse(typeof(SamplingMode), handheldNode.Element("SamplingMode").Value);
            result.Handheld.AveragingMode = (AveragingMode)Enum.Parse(typeof(AveragingMode), handheldNode.Element("AveragingMode").Value);
            // Export wrote the raw Value, so Import expects plain integer text here. Int32.Parse
            // uses the current culture's number format.
            result.Handheld.LcdBrightness.Value = Int32.Parse(handheldNode.Element("LcdBrightness").Value);
            result.Handheld.BacklightMode = (BacklightMode)Enum.Parse(typeof(BacklightMode), handheldNode.Element("BacklightMode").Value);
            result.Handheld.GpsMode = (GpsMode)Enum.Parse(typeof(GpsMode), handheldNode.Element("GpsMode").Value);
            // Salinity text goes through FloatService.Parse, not an XElement conversion. It must
            // accept the text Export produced.
            result.Handheld.UserSalinity = FloatService.Parse(handheldNode.Element("UserSalinity").Value);
            // Keeps the Field values in document order. An empty IncludedUserDefinedFields element
            // gives an empty list, while a missing one throws.
            result.Handheld.UserDefinedFields.IncludedFields = handheldNode.Element("IncludedUserDefinedFields").Elements("Field").Select(x => x.Value).ToList();
            XElement userDefinedField1Node = handheldNode.Element("UserDefinedField1");
            result.Handheld.UserDefinedFields.Field1.IsEnabled = (bool)userDefinedField1Node.Element("IsEnabled");
            // The string cast leaves SelectedField null if the element is absent, rather than
            // throwing.
            result.Handheld.UserDefinedFields.Field1.SelectedField = (string)userDefinedField1Node.Element("SelectedField");
            XElement userDefinedField2Node = handheldNode.Element("UserDefinedField2");
            result.Handheld.UserDefinedFields.Field2.IsEnabled = (bool)userDefinedField2Node.Element("IsEnabled");
            result.Handheld.UserDefinedFields.Field2.SelectedField = (string)userDefinedField2Node.Element("SelectedField");
            // Both site parsers receive the handheld node and look up their own container element
            // under it.
            result.Handheld.SiteGroups = ParseSiteGroups(handheldNode);
            result.Handheld.IndividualSites = ParseIndependentSites(handheldNode);
            // Takes every child of Users whatever its name, so only the text matters. Export
            // writes each user as a Name element.
            result.Handheld.Users = handheldNode.Element("Users").Elements().Select(x => new InstrumentUser(x.Value)).ToList();

            // Each Read helper writes into the sensor object the new config already holds, rather
            // than returning a new one.
            ReadCalibratableSensorConfigNode(root.Element("Conductivity"), result.CT.Conductivity);
            ReadSensorConfigNode(root.Element("Temperature"), result.CT.Temperature);

            ReadCalibratableSensorConfigNode(root.Element("Ammonium"), result.Ammonium);
            ReadCalibratableSensorConfigNode(root.Element("Chloride"), result.Chloride);
            ReadDepthSensorConfigNode(root.Element("Depth"), result.Depth);
            ReadCalibratableSensorConfigNode(root.Element("Nitrate"), result.Nitrate);
            ReadCalibratableSensorConfigNode(root.Element("Odo"), result.Odo);
            // Orp is read before Turbidity, unlike the export order, which is harmless because
            // lookups go by name.
            ReadCalibratableSensorConfigNode(root.Element("Orp"), result.PhOrp.Orp);
            ReadCalibratableSensorConfigNode(root.Element("Turbidity"), result.Turbidity);

            XElement pHNode = root.Element("pH");
            // BufferType is read first. The same pH node is then handed to the calibratable
            // reader, which ignores the extra BufferType child.
            result.PhOrp.Ph.BufferType = (PhBufferType)Enum.Parse(typeof(PhBufferType), pHNode.Element("BufferType").Value);
            ReadCalibratableSensorConfigNode(pHNode, result.PhOrp.Ph);

            return result;
        }

        /// <summary>
        /// A missing SiteGroups or Sites element throws NullReferenceException, while an empty one
        /// yields no groups or no sites. A group without a Name element gets a null name.
        /// </summary>
        private IList<SiteGroup> ParseSiteGroups(XElement handheldNode)
        {
            List<SiteGroup> siteGroups = new List<SiteGroup>();

            IEnumerable<XElement> siteGroupNodes = handheldNode.Element("SiteGroups").Elements("SiteGroup");
            foreach (XElement siteGroupNode in siteGroupNodes)
            {
                SiteGroup siteGroup = new SiteGroup
                {
                    Name = (string)siteGroupNode.Element("Name")
                };

                IEnumerable<XElement> siteNodes = siteGroupNode.Element("Sites").Elements("Site");
                foreach (XElement siteNode in siteNodes)
                {
                    // Adds into the Sites collection the SiteGroup already holds, so that
                    // collection must exist before parsing starts.
                    siteGroup.Sites.Add(ParseSite(siteNode));
                }

                siteGroups.Add(siteGroup);
            }

            return siteGroups;
        }

        /// <summary>
        /// The parameter is the handheld node, and IndependentSites is looked up under it. Sites
        /// are returned in document order.
        /// </summary>
        private IList<Domain.Models.Sites.Site> ParseIndependentSites(XElement independentSitesNode)
        {
            IEnumerable<XElement> siteNodes = independentSitesNode.Element("IndependentSites").Elements("Site");
            return siteNodes.Select(ParseSite).ToList();
        }

        /// <summary>
        /// Latitude and longitude are parsed with XmlConvert, independent of culture. Both are
        /// required, while Description and ImageName become null when absent.
        /// </summary>
        private Domain.Models.Sites.Site ParseSite(XElement siteNode)
        {
            string siteName = (string)siteNode.Element("Name");
            DateTime siteCreationDate = (DateTime)siteNode.Element("CreationDate");
            float siteGpsLat = (float)siteNode.Element("GpsLatitude");
            float siteGpsLon = (float)siteNode.Element("GpsLongitude");
            string siteDescription = (string)siteNode.Element("Description");
            string siteImageName = (string)siteNode.Element("ImageName");
            // Each custom field needs an integer Id; a missing Id throws ArgumentNullException. A
            // missing Text element leaves that field's text null.
            List<SiteField> siteFields = siteNode.Element("CustomFields")
                .Elements("Field")
                .Select(x => new SiteField((int)x.Element("Id"), (string)x.Element("Text")))
                .ToList();

            Domain.Models.Sites.Site site = new Domain.Models.Sites.Site
            {
                Name = siteName,
                CreationDate = siteCreationDate,
                GpsCoordinate = new GpsCoordinate(siteGpsLat, siteGpsLon),
                Description = siteDescription,
                ImageFileName = siteImageName,
                SiteFields = siteFields
            };

            return site;
        }

        private void ReadCalibratableSensorConfigNode(XElement sensorConfigNode, CalibratableSensorConfig config)
        {
            // Boolean.Parse takes "true" or "false" in any letter case and ignores surrounding
            // spaces. The bool cast used for the interval flag also takes "1" and "0" but only
            // lower-case words. Both read what Export writes.
            config.IsAutoStableEnabled = Boolean.Parse(sensorConfigNode.Element("IsAutoStableEnabled").Value);
            config.StabilityValue = FloatService.Parse(sensorConfigNode.Element("StabilityValue").Value);
            config.StabilityValueType = (StabilityValueType)Enum.Parse(typeof(StabilityValueType), sensorConfigNode.Element("StabilityValueType").Value);
            config.RecalInterval.Days = (int)sensorConfigNode.Element("RecalIntervalDays");
            config.RecalInterval.IsEnabled = (bool)sensorConfigNode.Element("IsRecalIntervalEnabled");
        }

        /// <summary>
        /// Shares element names with the calibratable reader minus the interval, matching
        /// CreateSensorConfigElements.
        /// </summary>
        private void ReadSensorConfigNode(XElement sensorConfigNode, SensorConfig config)
        {
            config.IsAutoStableEnabled = Boolean.Parse(sensorConfigNode.Element("IsAutoStableEnabled").Value);
            config.StabilityValue = FloatService.Parse(sensorConfigNode.Element("StabilityValue").Value);
            config.StabilityValueType = (StabilityValueType)Enum.Parse(typeof(StabilityValueType), sensorConfigNode.Element("StabilityValueType").Value);
        }

        /// <summary>
        /// Reads only the two recalibration elements that CreateDepthSensorConfigElements writes,
        /// and throws if either is missing.
        /// </summary>
        private void ReadDepthSensorConfigNode(XElement sensorConfigNode, DepthSensorConfig config)
        {
            config.RecalInterval.Days = (int)sensorConfigNode.Element("RecalIntervalDays");
            config.RecalInterval.IsEnabled = (bool)sensorConfigNode.Element("IsRecalIntervalEnabled");
        }
    }
}
