/*
 * Holds a latitude and longitude pair whose setters clamp input into -90..90 and -180..180 instead
 * of rejecting it. A new coordinate starts at (-90, -180), which also serves as the no-position
 * marker. ToString returns an empty string for that pair. Otherwise it formats both values through
 * the precision service using the LATITUDE and LONGITUDE parameter codes, wrapped in braces and
 * separated by a comma.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Domain.Models.Sites
{
    public class GpsCoordinate
    {
        #region Constants

        /// <summary>
        /// The unset marker is also a legal clamped value, so a real reading of exactly (-90, -180)
        /// prints as empty.
        /// </summary>
        public const float DefaultGpsLatitude = -90.0f;
        public const float DefaultGpsLongitude = -180.0f;

        // GPS limits
        public const float MaxLatitude = 90.0f;
        public const float MinLatitude = -90.0f;

        public const float MaxLongitude = 180.0f;
        public const float MinLongitude = -180.0f;

        public const string MaxLatitudeDisplay = "90";
        public const string MinLatitudeDisplay = "-90";
        public const string MaxLongitudeDisplay = "180";
        public const string MinLongitudeDisplay = "-180";
        #endregion // Constants
        private float _latitude = DefaultGpsLatitude;
        public float Latitude
        {
            get { return _latitude; }
            set
            {
                // Example: 95.5 becomes 90 and -100 becomes -90. NaN fails both comparisons and is
                // stored unchanged.
                if (value > MaxLatitude)
                {
                    value = MaxLatitude;
                }
                if (value < MinLatitude)
                {
                    value = MinLatitude;
                }
                _latitude = value;
            }
        }
        private float _longitude = DefaultGpsLongitude;

        public float Longitude
        {
            get { return _longitude; }
            set
            {
                // Example: 200 becomes 180 and -181 becomes -180.
                if (value > MaxLongitude)
                {
                    value = MaxLongitude;
                }
                if (value < MinLongitude)
                {
                    value = MinLongitude;
                }
                _longitude = value;
            }
        }

        /// <summary>
        /// Assigns through the clamping setters, so out-of-range arguments are stored clamped.
        /// </summary>
        public GpsCoordinate(float latitude, float longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public GpsCoordinate()
        {
        }

        /// <summary>
        /// For a little bit nicer string formatted for the UI rather than a string displaying a class name
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // Exact float comparison, and both values must match the defaults, so (-90, 10) still
            // prints.
            if (Latitude.Equals(DefaultGpsLatitude)
                && Longitude.Equals(DefaultGpsLongitude))
            {
                return string.Empty;
            }

            // A new precision service is created on each call.
            var precisionService = new L3ParamCodeUnitPrecisionService();
            return "{" + precisionService.Format(Latitude, ParamCode.LATITUDE)
                + "} , {" + precisionService.Format(Longitude, ParamCode.LONGITUDE) + "}";
        }
    }
}
