using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Models.Sites
{
    /// <summary>
    /// Represents a site where measurements are taken.
    /// </summary>
    public class Site
    {
        /// <summary>
        /// Strings start empty rather than null and the collections are created, so a new site can
        /// be bound or saved without null checks.
        /// </summary>
        public Site()
        {
            ImageFileName = "";
            SiteFields = new List<SiteField>();
            GpsCoordinate = new GpsCoordinate();
            Name = "";
            Description = "";
            // CreationDate uses local time, not UTC.
            CreationDate = DateTime.Now;
        }

        /// <summary>
        /// The number of fields on each site.
        /// </summary>
        public const int MaximumNumberSiteFields = 10;

        public string Name { get; set; }
        public string Description { get; set; }
        public string ImageFileName { get; set; }
        /// <summary>
        /// The list is settable and nothing here enforces MaximumNumberSiteFields; callers must
        /// keep the count within it.
        /// </summary>
        public IList<SiteField> SiteFields { get; set; }
        public GpsCoordinate GpsCoordinate { get; set; }

        public DateTime CreationDate { get; set; }
    }
}
