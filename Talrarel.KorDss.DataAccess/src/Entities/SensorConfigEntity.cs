/*
 * Base sensor settings for auto-stable detection: an on/off flag, a threshold value and the kind
 * of that value.
 */
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.DataAccess.Entities
{
    /// <summary />
    public class SensorConfigEntity
    {
        public virtual int Id { get; protected set; }
        public virtual bool IsAutoStableEnabled { get; set; }
        public virtual float StabilityValue { get; set; }
        public virtual StabilityValueType StabilityValueType { get; set; }
    }
}
