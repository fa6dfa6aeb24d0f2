using System;
using System.Windows.Media.Imaging;

namespace Talrarel.KorDss.Wpf.Domain
{
    /// <summary>
    /// What a site's pin on the map needs: its name, position, description and picture.
    /// </summary>
    public class SiteGPSInfo
    {
        /// <summary>
        /// The site name, also used as the pin ID.
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// Latitude in degrees.
        /// </summary>
        public float GPS_Lat { get; set; }

        /// <summary>
        /// Longitude in degrees.
        /// </summary>
        public float GPS_Long { get; set; }

        /// <summary>
        /// The site description.
        /// </summary>
        public string SiteDescription { get; set; }

        /// <summary>
        /// The site picture, or null.
        /// </summary>
        public BitmapImage SitePicture { get; set; }

        /// <summary>
        /// Where the site picture was loaded from.
        /// </summary>
        public Uri SitePictureLocation { get; set; }
    }
}
