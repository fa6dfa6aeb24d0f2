/*
 * Renders a site as name=value lines: the four fixed fields, then each metadata pair in
 * enumeration order, with no trailing newline.
 */
using System;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    public class SiteFileContentBuilder : ISiteFileContentBuilder
    {
        private string _trailingGarbageData = string.Empty;

        public string Build(Site site)
        {
            var result = "CreationDate=" + site.CreationDate + Environment.NewLine +
                         "Latitude=" + site.Latitude + Environment.NewLine +
                         "Longitude=" + site.Longitude + Environment.NewLine +
                         "Altitude=" + site.Altitude;

            foreach (var dataPoint in site.Metadata)
            {
                result += Environment.NewLine + dataPoint.Key + "=" + dataPoint.Value;
            }

            // Appended right after the last value, with no separator.
            result += _trailingGarbageData;

            return result;
        }

        /// <summary>
        /// Changes this instance, so every later Build on it appends the same text; returns this
        /// for chaining.
        /// </summary>
        internal SiteFileContentBuilder WithTrailingGarbageData(string trailingGarbageData)
        {
            _trailingGarbageData = trailingGarbageData;
            return this;
        }
    }
}
