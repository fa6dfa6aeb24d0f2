/*
 * One measured value for one parameter code, tied to its sensor by a serial number string rather
 * than by an object reference.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class SensorParameterMeasurementEntity
    {
        public virtual int Id { get; protected set; }
        public virtual string SensorSerialNumber { get; set; }
        public virtual ParamCode Parameter { get; set; }
        public virtual double Value { get; set; }
    }
}
