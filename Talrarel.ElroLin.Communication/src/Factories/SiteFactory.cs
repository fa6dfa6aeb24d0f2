/*
 * Turns a SiteFile read from a device into a Site. Create decodes the content bytes to a string
 * and parses it into the _siteMetadata dictionary, one key=value pair per line. It then takes out
 * the creation date, altitude, longitude and latitude, removing each key, so only the remaining
 * entries reach Site as extra metadata. The file name up to its first dot is decoded to form the
 * site name. The parsed state lives in an instance field that each call replaces, so calls on one
 * instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Extensions;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class SiteFactory : ISiteFactory
    {
        private const string CreationDateKey = "CreationDate";
        private const string AltitudeKey = "Altitude";
        private const string LongitudeKey = "Longitude";
        private const string LatitudeKey = "Latitude";

        private readonly IAsciiEncodedUtf8FileNameDecoder _asciiEncodedUtf8FileNameDecoder;

        /// <summary>
        /// Replaced on every ParseContents call. The getters remove their keys, so after Create it
        /// holds only keys other than the four known ones, and Site receives this instance.
        /// </summary>
        private Dictionary<string, string> _siteMetadata = new Dictionary<string, string>();

        public SiteFactory(IAsciiEncodedUtf8FileNameDecoder asciiEncodedUtf8FileNameDecoder)
        {
            _asciiEncodedUtf8FileNameDecoder = asciiEncodedUtf8FileNameDecoder;
        }

        public Site Create(SiteFile siteFile)
        {
            var siteContents = ConvertSiteContentsFromByteArrayToUnicodeString(siteFile.Contents);
            ParseContents(siteContents);

            var creationDate = GetCreationDate();
            var altitude = GetAltitude();
            var longitude = GetLongitude();
            var latitude = GetLatitude();
            // Keeps only the text before the first dot, so "River.A.site" gives "River". A null
            // name stays null and is passed to Decode as null.
            var name = siteFile.Name?.Split('.').First();

            return new Site(
                _asciiEncodedUtf8FileNameDecoder.Decode(name),
                creationDate,
                latitude,
                longitude,
                altitude,
                _siteMetadata);
        }
        /// <summary>
        /// Returns "" when the key is absent and removes the key when it is present; the three
        /// getters below follow the same take-and-remove pattern.
        /// </summary>
        private string GetLatitude()
        {
            var latitude = "";
            if (_siteMetadata.ContainsKey(LatitudeKey))
            {
                latitude = _siteMetadata[LatitudeKey];
                _siteMetadata.Remove(LatitudeKey);
            }
            return latitude;
        }

        private string GetLongitude()
        {
            var longitude = "";
            if (_siteMetadata.ContainsKey(LongitudeKey))
            {
                longitude = _siteMetadata[LongitudeKey];
                _siteMetadata.Remove(LongitudeKey);
            }
            return longitude;
        }

        private string GetAltitude()
        {
            var altitude = "";
            if (_siteMetadata.ContainsKey(AltitudeKey))
            {
                altitude = _siteMetadata[AltitudeKey];
                _siteMetadata.Remove(AltitudeKey);
            }
            return altitude;
        }

        private string GetCreationDate()
        {
            var creationDate = "";
            if (_siteMetadata.ContainsKey(CreationDateKey))
            {
                creationDate = _siteMetadata[CreationDateKey];
                _siteMetadata.Remove(CreationDateKey);
            }
            return creationDate;
        }

        private void ParseContents(string siteContents)
        {
            siteContents = RemoveUnnecessaryTrailingCharacters(siteContents);
            // Splits on Environment.NewLine and drops empty lines. Each line is split on '=', and
            // only the first two parts are kept and trimmed: "Altitude = 12" becomes ("Altitude",
            // "12"), and text after a second '=' is dropped. A line with no '=' throws
            // IndexOutOfRangeException at pair[1].
            _siteMetadata = siteContents.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x =>
                {
                    var pair = x.Split('=');
                    return new KeyValuePair<string, string>(pair[0].Trim(), pair[1].Trim());
                })
                .ToDictionary();
        }

        /// <summary>
        /// Cuts everything from the last CRLF onward, but only when that CRLF comes after the last
        /// '='. For example, "A=1\r\nB=2\r\n" becomes "A=1\r\nB=2", while "A=1\r\nB=2" is left
        /// unchanged. On an empty string both indexes are -1, so nothing is removed.
        /// </summary>
        private string RemoveUnnecessaryTrailingCharacters(string siteContents)
        {
            var indexLastEquals = siteContents.LastIndexOf('=');
            var indexLastLineFeed = siteContents.LastIndexOf("\r\n");
            if (indexLastLineFeed > indexLastEquals)
            {
                siteContents = siteContents.Remove(indexLastLineFeed);
            }
            return siteContents;
        }

        /// <summary>
        /// Null contents give "". That parses to an empty dictionary, so every field comes back as
        /// "" and the extra metadata is empty.
        /// </summary>
        private static string ConvertSiteContentsFromByteArrayToUnicodeString(byte[] contents)
        {
            if (contents == null)
            {
                return "";
            }

            var transformer = new UnicodeStringTransformer();
            return transformer.Transform(contents);
        }
    }
}
