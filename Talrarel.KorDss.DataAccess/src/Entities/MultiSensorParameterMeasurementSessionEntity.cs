/*
 * Holds one multi-sensor measurement session as an NHibernate entity: the handheld state it
 * belongs to, its measurements, and the names of its source and data-point files.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class MultiSensorParameterMeasurementSessionEntity
    {
        public virtual int Id { get; protected set; }

        public virtual HandheldStateEntity State { get; set; }

        public virtual IList<MultiSensorParameterMeasurementEntity> Measurements { get; set; }
        
        public virtual string SourceFileName { get; set; }

        public virtual string DataPointsFileName { get; set; }

        public MultiSensorParameterMeasurementSessionEntity()
        {
            // Starting with an empty list means a new session never has a null Measurements
            // collection.
            Measurements = new List<MultiSensorParameterMeasurementEntity>();
        }
    }
}
