/*
 * Identifies one parameter on one specific sensor by parameter code and sensor serial number.
 * Value equality over both fields lets it key dictionaries such as a sample's readings.
 */
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.Models
{
    public class SensorParameter
    {
        public string SensorSerialNumber { get; set; }
        public ParamCode Parameter { get; set; }

        public SensorParameter(ParamCode param, string sensorSerialNumber)
        {
            Parameter = param;
            SensorSerialNumber = sensorSerialNumber;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            var p = obj as SensorParameter;
            if (p == null)
            {
                return false;
            }

            // String inequality is ordinal, and two null serial numbers count as equal here.
            if (SensorSerialNumber != p.SensorSerialNumber)
            {
                return false;
            }

            if (Parameter != p.Parameter)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // XOR of both hashes; a null SensorSerialNumber throws here. Both properties are
            // settable, so changing one while the object is a dictionary key stops lookups finding
            // it.
            return (SensorSerialNumber.GetHashCode()) ^ (Parameter.GetHashCode());
        }
    }
}
