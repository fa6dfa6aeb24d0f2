/*
 * Holds a site's name, creation date and position as plain strings, with no parsing, plus a string
 * metadata dictionary. The constructor guarantees that Metadata is not null right after
 * construction, though the public setter can replace it later.
 */
using System.Collections.Generic;

namespace Talrarel.ElroLin.Communication.DataStructures
{
    public class Site
    {
        public Site(string name, string creationDate, string latitude, string longitude, string altitude, Dictionary<string, string> metaData = null)
        {
            Name = name;
            CreationDate = creationDate;
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            // A supplied dictionary is stored by reference, so the caller's later changes show
            // through Metadata; null becomes a new empty dictionary.
            if (metaData == null)
                Metadata = new Dictionary<string, string>();
            else
                Metadata = metaData;
        }

        public string Name { get; set; }
        public string CreationDate { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Altitude { get; set; }
        public Dictionary<string, string> Metadata { get; set; }
    }
}
