/*
 * Translates settings between the domain enums and site model used by the configuration code and
 * the enums and Site type of the handheld communication layer. Each enum pair is a switch that
 * maps its named values explicitly and sends every other value to one fallback. The pairs are
 * therefore not always exact inverses: a value that falls through on the way out can come back as
 * a different member. Sites are flattened into a name, a date, coordinate strings and a string
 * metadata dictionary, and are rebuilt from those strings on the way back. The applicators call
 * these overloads right before each device setter, and the argument type picks the overload.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.KorDss.Domain.Models.Sites;
using Site = Talrarel.ElroLin.Communication.DataStructures.Site;
using DomainPhBufferType = Talrarel.KorDss.Domain.Enums.PhBufferType;
using DomainClockType = Talrarel.KorDss.Domain.Enums.ClockType;
using DomainHandheldLanguage = Talrarel.KorDss.Domain.Enums.HandheldLanguage;
using DomainLoggingType = Talrarel.KorDss.Domain.Enums.LoggingType;
using DomainRadixType = Talrarel.KorDss.Domain.Enums.RadixType;
using DomainSamplingType = Talrarel.KorDss.Domain.Enums.SamplingMode;
using TalrarelPhBufferType = Talrarel.ElroLin.Communication.Commands.PhBufferType;
using TalrarelClockType = Talrarel.ElroLin.Communication.Commands.ClockType;
using TalrarelHandheldLanguage = Talrarel.ElroLin.Communication.Commands.HandheldLanguages;
using TalrarelLoggingType = Talrarel.ElroLin.Communication.Commands.LoggingType;
using TalrarelRadixType = Talrarel.ElroLin.Communication.Commands.RadixType;
using TalrarelSamplingType = Talrarel.ElroLin.Communication.Commands.SamplingMode;
using TalrarelAveragingType = Talrarel.ElroLin.Communication.Enums.AveragingMode;
using DomainAveragingType = Talrarel.KorDss.Domain.Enums.AveragingMode;
using DomainBacklightModes = Talrarel.KorDss.Domain.Enums.BacklightMode;
using TalrarelBacklightModes = Talrarel.ElroLin.Communication.Commands.BacklightMode;
using DomainGpsModes = Talrarel.KorDss.Domain.Enums.GpsMode;
using TalrarelGpsModes = Talrarel.ElroLin.Communication.Commands.GpsMode;

namespace Talrarel.KorDss.ZenteNo.Configuration
{
    /// <summary>
    /// Every method is named Convert and C# picks the overload by parameter type only, so each new
    /// pair needs a source type that no existing overload already takes.
    /// </summary>
    static class Conversions
    {
        /// <summary>
        /// Only Usa is mapped by name; Classic and any other or undefined value fall to Classic.
        /// </summary>
        internal static TalrarelPhBufferType Convert(DomainPhBufferType phBufferType)
        {
            switch (phBufferType)
            {
                case DomainPhBufferType.Usa:
                    return TalrarelPhBufferType.Usa;
                default:
                    return TalrarelPhBufferType.Classic;
            }
        }

        /// <summary>
        /// This is the mirror of the method above: anything other than Usa comes back as Classic,
        /// so both Usa and Classic survive a round trip unchanged.
        /// </summary>
        internal static DomainPhBufferType Convert(TalrarelPhBufferType phBufferType)
        {
            switch (phBufferType)
            {
                case TalrarelPhBufferType.Usa:
                    return DomainPhBufferType.Usa;
                default:
                    return DomainPhBufferType.Classic;
            }
        }

        /// <summary>
        /// Only MilitaryTime maps by name; Standard and any other value become PM, which the
        /// reverse overload turns back into Standard.
        /// </summary>
        internal static TalrarelClockType Convert(DomainClockType clockType)
        {
            switch (clockType)
            {
                case DomainClockType.MilitaryTime:
                    return TalrarelClockType.Military;
                default:
                    return TalrarelClockType.PM;
            }
        }

        /// <summary>
        /// Every device value other than Military, including PM, reads back as Standard.
        /// </summary>
        internal static DomainClockType Convert(TalrarelClockType clockType)
        {
            switch (clockType)
            {
                case TalrarelClockType.Military:
                    return DomainClockType.MilitaryTime;
                default:
                    return DomainClockType.Standard;
            }
        }

        /// <summary>
        /// The nine listed languages map one to one by name; Invalid and any value not listed
        /// become Invalid instead of throwing.
        /// </summary>
        internal static TalrarelHandheldLanguage Convert(DomainHandheldLanguage handheldLanguages)
        {
            switch (handheldLanguages)
            {
                case DomainHandheldLanguage.English:
                    return TalrarelHandheldLanguage.English;
                case DomainHandheldLanguage.French:
                    return TalrarelHandheldLanguage.French;
                case DomainHandheldLanguage.Italian:
                    return TalrarelHandheldLanguage.Italian;
                case DomainHandheldLanguage.German:
                    return TalrarelHandheldLanguage.German;
                case DomainHandheldLanguage.Spanish:
                    return TalrarelHandheldLanguage.Spanish;
                case DomainHandheldLanguage.Portuguese:
                    return TalrarelHandheldLanguage.Portuguese;
                case DomainHandheldLanguage.Japanese:
                    return TalrarelHandheldLanguage.Japanese;
                case DomainHandheldLanguage.Russian:
                    return TalrarelHandheldLanguage.Russian;
                case DomainHandheldLanguage.Norwegian:
                    return TalrarelHandheldLanguage.Norwegian;
                default:
                    return TalrarelHandheldLanguage.Invalid;
            }
        }

        /// <summary>
        /// The same nine-language table runs in the other direction, and every other device value
        /// is reported as Invalid.
        /// </summary>
        internal static DomainHandheldLanguage Convert(TalrarelHandheldLanguage handheldLanguages)
        {
            switch (handheldLanguages)
            {
                case TalrarelHandheldLanguage.English:
                    return DomainHandheldLanguage.English;
                case TalrarelHandheldLanguage.French:
                    return DomainHandheldLanguage.French;
                case TalrarelHandheldLanguage.Italian:
                    return DomainHandheldLanguage.Italian;
                case TalrarelHandheldLanguage.German:
                    return DomainHandheldLanguage.German;
                case TalrarelHandheldLanguage.Spanish:
                    return DomainHandheldLanguage.Spanish;
                case TalrarelHandheldLanguage.Portuguese:
                    return DomainHandheldLanguage.Portuguese;
                case TalrarelHandheldLanguage.Japanese:
                    return DomainHandheldLanguage.Japanese;
                case TalrarelHandheldLanguage.Russian:
                    return DomainHandheldLanguage.Russian;
                case TalrarelHandheldLanguage.Norwegian:
                    return DomainHandheldLanguage.Norwegian;
                default:
                    return DomainHandheldLanguage.Invalid;
            }
        }

        /// <summary>
        /// Continuous is the only named case; Interval and any other value go to Interval.
        /// </summary>
        internal static TalrarelLoggingType Convert(DomainLoggingType loggingType)
        {
            switch (loggingType)
            {
                case DomainLoggingType.Continuous:
                    return TalrarelLoggingType.Continuous;
                default:
                    return TalrarelLoggingType.Interval;
            }
        }

        /// <summary>
        /// Anything other than Continuous reads back as Interval.
        /// </summary>
        internal static DomainLoggingType Convert(TalrarelLoggingType loggingType)
        {
            switch (loggingType)
            {
                case TalrarelLoggingType.Continuous:
                    return DomainLoggingType.Continuous;
                default:
                    return DomainLoggingType.Interval;
            }
        }

        /// <summary>
        /// Comma is kept; Point and any other value become Point.
        /// </summary>
        internal static TalrarelRadixType Convert(DomainRadixType radixType)
        {
            switch (radixType)
            {
                case DomainRadixType.Comma:
                    return TalrarelRadixType.Comma;
                default:
                    return TalrarelRadixType.Point;
            }
        }

        /// <summary>
        /// Anything other than Comma reads back as Point.
        /// </summary>
        internal static DomainRadixType Convert(TalrarelRadixType radixType)
        {
            switch (radixType)
            {
                case TalrarelRadixType.Comma:
                    return DomainRadixType.Comma;
                default:
                    return DomainRadixType.Point;
            }
        }

        /// <summary>
        /// Mixed is kept; Grab and any other value become Grab.
        /// </summary>
        internal static TalrarelSamplingType Convert(DomainSamplingType samplingMode)
        {
            switch (samplingMode)
            {
                case DomainSamplingType.Mixed:
                    return TalrarelSamplingType.Mixed;
                default:
                    return TalrarelSamplingType.Grab;
            }
        }

        /// <summary>
        /// Invalid, Instantaneous and TimeAveraged map by name; any other device value becomes the
        /// domain Unknown.
        /// </summary>
        internal static DomainAveragingType Convert(TalrarelAveragingType averagingMode)
        {
            switch (averagingMode)
            {
                case TalrarelAveragingType.Invalid:
                    return DomainAveragingType.Invalid;
                case TalrarelAveragingType.Instantaneous:
                    return DomainAveragingType.Instantaneous;
                case TalrarelAveragingType.TimeAveraged:
                    return DomainAveragingType.TimeAveraged;
                default:
                    return DomainAveragingType.Unknown;
            }
        }

        /// <summary>
        /// The three named modes map across, and everything else, including the domain Unknown,
        /// becomes the device Unknown.
        /// </summary>
        internal static TalrarelAveragingType Convert(DomainAveragingType averagingMode)
        {
            switch (averagingMode)
            {
                case DomainAveragingType.Instantaneous:
                    return TalrarelAveragingType.Instantaneous;
                case DomainAveragingType.TimeAveraged:
                    return TalrarelAveragingType.TimeAveraged;
                case DomainAveragingType.Invalid:
                    return TalrarelAveragingType.Invalid;
                default:
                    return TalrarelAveragingType.Unknown;
            }
        }

        /// <summary>
        /// Anything other than Mixed reads back as Grab.
        /// </summary>
        internal static DomainSamplingType Convert(TalrarelSamplingType samplingMode)
        {
            switch (samplingMode)
            {
                case TalrarelSamplingType.Mixed:
                    return DomainSamplingType.Mixed;
                default:
                    return DomainSamplingType.Grab;
            }
        }

        /// <summary>
        /// Auto maps to Automatic; Manual and any other value become Manual.
        /// </summary>
        internal static TalrarelBacklightModes Convert(DomainBacklightModes samplingMode)
        {
            switch (samplingMode)
            {
                case DomainBacklightModes.Auto:
                    return TalrarelBacklightModes.Automatic;
                default:
                    return TalrarelBacklightModes.Manual;
            }
        }

        /// <summary>
        /// Automatic reads back as Auto, and every other device value as Manual.
        /// </summary>
        internal static DomainBacklightModes Convert(TalrarelBacklightModes samplingMode)
        {
            switch (samplingMode)
            {
                case TalrarelBacklightModes.Automatic:
                    return DomainBacklightModes.Auto;
                default:
                    return DomainBacklightModes.Manual;
            }
        }

        /// <summary>
        /// Off is the only named case; On and any other value become ControlledByMDS.
        /// </summary>
        internal static TalrarelGpsModes Convert(DomainGpsModes samplingMode)
        {
            switch (samplingMode)
            {
                case DomainGpsModes.Off:
                    return TalrarelGpsModes.Off;
                default:
                    return TalrarelGpsModes.ControlledByMDS;
            }
        }

        /// <summary>
        /// Every device value except Off reads back as On, so On goes out as ControlledByMDS and
        /// returns as On.
        /// </summary>
        internal static DomainGpsModes Convert(TalrarelGpsModes samplingMode)
        {
            switch (samplingMode)
            {
                case TalrarelGpsModes.Off:
                    return DomainGpsModes.Off;
                default:
                    return DomainGpsModes.On;
            }
        }

        /// <summary>
        /// Builds the device-side Site from strings; the description and the custom fields share
        /// one metadata dictionary that the reverse overload below reads back by key.
        /// </summary>
        internal static Site Convert(Domain.Models.Sites.Site site)
        {
            // The Description key is always present, even when the description itself is null or
            // empty.
            Dictionary<string, string> metadata = new Dictionary<string, string>(){{"Description", site.Description}};
            foreach(SiteField sf in site.SiteFields)
            {
                // Each field is stored under CustomField plus its Id; for example, Id 3 with text
                // pool gives CustomField3 mapped to pool. Two fields with the same Id make
                // Dictionary.Add throw ArgumentException.
                metadata.Add(string.Format("CustomField{0}", sf.Id), sf.Text);
            }
            // The date and coordinates are formatted with the current culture, so under a
            // comma-decimal culture a latitude of 45.25 is sent as 45,25; the reverse overload
            // copes with that by swapping commas for dots. The fifth argument is always the string
            // 0.0.
            return new Site(site.Name, site.CreationDate.ToShortDateString(), site.GpsCoordinate.Latitude.ToString(), site.GpsCoordinate.Longitude.ToString(), "0.0", metadata);
        }
        /// <summary>
        /// Rebuilds a domain site from the device strings; for example, a latitude of 45,25 parses
        /// to 45.25f. The creation date is not read back, so CreationDate keeps whatever default
        /// the domain model gives it.
        /// </summary>
        internal static Domain.Models.Sites.Site Convert(Site site)
        {
            // Commas are turned into dots before parsing with the invariant culture, so a
            // coordinate written under either decimal separator reads the same on any machine.
            GpsCoordinate gpsCoordinate = new GpsCoordinate(float.Parse(site.Latitude.Replace(',', '.'), CultureInfo.InvariantCulture), float.Parse(site.Longitude.Replace(',', '.'), CultureInfo.InvariantCulture));

            string description = "Description";
            // A site without a Description key gets an empty description instead of a
            // KeyNotFoundException.
            string desc = site.Metadata.ContainsKey(description) ? site.Metadata[description] : "";
            // The filter takes any key that contains CustomField anywhere, not only keys that
            // start with it.
            IEnumerable<KeyValuePair<string, string>> siteFields =
                site.Metadata.Where(x => x.Key.Contains("CustomField"));
            // The Id is whatever remains after CustomField is removed; for example, CustomField7
            // gives 7. A remainder that is not an integer, such as CustomFieldA, makes int.Parse
            // throw FormatException.
            var fields = siteFields.Select(x => new SiteField(int.Parse(x.Key.Replace("CustomField", "")), x.Value)).ToList();
            return new Domain.Models.Sites.Site(){Name = site.Name, GpsCoordinate = gpsCoordinate, Description = desc, SiteFields = fields};
        }

        /// <summary>
        /// Declared as an extension method, so callers can also write value.Convert(); Absolute
        /// maps by name, and Relative or any other value becomes Relative.
        /// </summary>
        internal static ElroLin.Communication.Enums.StabilityType Convert(this Domain.Enums.Units.StabilityValueType stabilityValueType)
        {
            switch (stabilityValueType)
            {
                case Domain.Enums.Units.StabilityValueType.Absolute:
                    return ElroLin.Communication.Enums.StabilityType.Absolute;
                default:
                    return ElroLin.Communication.Enums.StabilityType.Relative;
            }
        }

        /// <summary>
        /// Anything other than Absolute reads back as Relative.
        /// </summary>
        internal static Domain.Enums.Units.StabilityValueType Convert(ElroLin.Communication.Enums.StabilityType stabilityType)
        {
            switch (stabilityType)
            {
                case ElroLin.Communication.Enums.StabilityType.Absolute:
                    return Domain.Enums.Units.StabilityValueType.Absolute;
                default:
                    return Domain.Enums.Units.StabilityValueType.Relative;
            }
        }
    }


}
