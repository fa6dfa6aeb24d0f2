/*
 * Turns manifest XML into a Manifest by reading the version, FileSizeBytes and FileHash child
 * elements of the root. Any exception during parsing is caught and yields an empty result.
 * Malformed XML, a missing element, a non-numeric size and a hash string the hex transformer
 * rejects therefore all end the same way.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class ManifestParser
    {
        public Maybe<Manifest> Parse(string input)
        {
            try
            {
                // A manifest that contains a DTD throws here and ends in the catch. Because no
                // resolver is set, no external resources are fetched while reading.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XDocument doc;
                using (var reader = XmlReader.Create(new StringReader(input), settings))
                {
                    doc = XDocument.Load(reader);
                }
                if (doc.Root == null) { return new Maybe<Manifest>(); }

                var versionString = GetVersionString(doc);
                if (string.IsNullOrEmpty(versionString)) { return new Maybe<Manifest>(); }

                var fileSizeString = GetFileSizeString(doc);
                if (fileSizeString == null) { return new Maybe<Manifest>(); }

                var fileHashString = GetHashString(doc);
                if (fileHashString == null) { return new Maybe<Manifest>(); }

                var softwareVersion = new SoftwareVersion(versionString);
                // A value such as "1048576" parses to 1048576. A size above int.MaxValue, or one
                // with a decimal point, throws and is caught below.
                var fileSizeBytes = int.Parse(fileSizeString);
                var md5 = new Md5(fileHashString);
                var manifest = new Manifest(softwareVersion, fileSizeBytes, md5);
                return new Maybe<Manifest>(manifest);
            }
            catch (Exception)
            {
                return new Maybe<Manifest>();
            }
        }

        private string GetVersionString(XDocument doc)
        {
            return GetElementString(doc, "version");
        }

        private string GetHashString(XDocument doc)
        {
            return GetElementString(doc, "FileHash");
        }

        private string GetFileSizeString(XDocument doc)
        {
            return GetElementString(doc, "FileSizeBytes");
        }

        private string GetElementString(XDocument doc, string tag)
        {
            // When the element is missing, Element returns null, so reading Value throws and Parse
            // returns an empty result.
            var versionElement = doc.Root.Element(tag);
            return versionElement.Value;
        }
    }
}
