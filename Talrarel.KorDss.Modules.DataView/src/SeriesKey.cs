/*
 * Identifies one chart series by session name plus sensor parameter, with value equality so it can
 * serve as a dictionary or set key.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Modules.DataView
{
               public class SeriesKey
    {
        public string SessionName { get; private set; }
        public SensorParameter SensorParameter { get; private set; }
        public ParamCode Parameter { get { return SensorParameter.Parameter; } }
        public string SensorSerialNumber { get { return SensorParameter.SensorSerialNumber; } }

        public SeriesKey(string sessionName, SensorParameter sensorParameter)
        {
            SessionName = sessionName;
            SensorParameter = sensorParameter;
        }


        /// <summary>
        /// Two keys are equal when the session names match by ordinal string comparison and
        /// SensorParameter.Equals holds; a null or non-SeriesKey argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            SeriesKey other = obj as SeriesKey;
            if (other == null)
            {
                return false;
            }
            if (SessionName != other.SessionName)
            {
                return false;
            }
            if (!SensorParameter.Equals(other.SensorParameter))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Combines the same two parts that Equals compares, so equal keys hash alike as long as
        /// SensorParameter's hash agrees with its own Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return SensorParameter.GetHashCode() ^ SessionName.GetHashCode();
        }
    }
}
