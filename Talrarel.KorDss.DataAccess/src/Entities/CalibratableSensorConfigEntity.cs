/*
 * Sensor configuration that adds a recalibration interval, counted in days, with a flag to enable
 * it.
 */
namespace Talrarel.KorDss.DataAccess.Entities
{
    /// <summary />
    public class CalibratableSensorConfigEntity : SensorConfigEntity
    {
        public virtual int Id { get; protected set; }
        public virtual bool IsRecalIntervalEnabled { get; set; }
        public virtual int RecalIntervalDays { get; set; }
    }
}
