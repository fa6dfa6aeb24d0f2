/*
 * Fetches sites from the handheld and maps each one into a domain Site. The creation date goes
 * through DateTimeService, and coordinates are parsed from text. Description, image file name and
 * custom fields come from the site's metadata dictionary. Missing description or image keys give
 * empty strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class SiteProvider : ISiteProvider
    {
        private readonly IHandheld _handheld;

        public SiteProvider(IHandheld handheld)
        {
            _handheld = handheld;
        }

        public IList<Site> GetSites(CancellationToken cancellationToken)
        {
            // The injected handheld is cast to IConfigurableHandheld, so an instance without that
            // interface throws InvalidCastException here. ToList runs the mapping eagerly, so
            // parse errors surface before this method returns.
            return ((IConfigurableHandheld)_handheld).GetSites(cancellationToken)
                            .Select(x => new Site()
                                   {
                                       CreationDate = DateTimeService.ParseDate(x.CreationDate),
                                       Description = GetDescription(x.Metadata),
                                       GpsCoordinate = GetGpsCoordinate(x),
                                       ImageFileName = GetImageFileName(x.Metadata),
                                       Name = x.Name,
                                       SiteFields = GetSiteFields(x.Metadata)
                                   })
                            .ToList();
        }

        private IList<SiteField> GetSiteFields(Dictionary<string, string> dictionary)
        {
            return dictionary
                .Where(x => x.Key.Contains("CustomField"))
                .Select(x => new SiteField(int.Parse(x.Key.Replace("CustomField", "")), x.Value))
                .ToList();
        }

        private string GetImageFileName(Dictionary<string, string> metadata)
        {
            const string label = "ImageFileName";
            return TryGetValue(label, metadata);
        }

        private GpsCoordinate GetGpsCoordinate(Talrarel.ElroLin.Communication.DataStructures.Site x)
        {
            return new GpsCoordinate()
                   {
                       Latitude = float.Parse(x.Latitude.Replace(',', '.'), CultureInfo.InvariantCulture),
                       Longitude = float.Parse(x.Longitude.Replace(',', '.'), CultureInfo.InvariantCulture)
                   };
        }

        private string GetDescription(Dictionary<string, string> metadata)
        {
            const string label = "Description";
            return TryGetValue(label, metadata);
        }

        private static string TryGetValue(string key,
                                          Dictionary<string, string> metadata)
        {
            // An absent key yields an empty string instead of a KeyNotFoundException from the
            // indexer.
            if (!metadata.Keys.Contains(key))
            {
                return "";
            }
            return metadata[key];
        }
    }
}
