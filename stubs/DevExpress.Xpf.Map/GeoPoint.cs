// Stand-in for DevExpress.Xpf.Map.GeoPoint: a latitude and longitude in degrees.
namespace DevExpress.Xpf.Map
{
    /// <summary>
    /// A geographic point.
    /// </summary>
    public class GeoPoint
    {
        /// <summary>
        /// A point at latitude 0, longitude 0.
        /// </summary>
        public GeoPoint()
        {
        }

        /// <summary>
        /// A point at the given latitude and longitude.
        /// </summary>
        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Degrees north (negative south).
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Degrees east (negative west).
        /// </summary>
        public double Longitude { get; set; }
    }
}
