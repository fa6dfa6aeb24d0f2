/*
 * One timestamped reading with an error code and a list of parameter values. The constructor
 * starts that list empty, so entries can be added straight away.
 */
using System;
using System.Collections.Generic;

namespace Talrarel.KorDss.DataAccess.Entities
{
    public class MultiSensorParameterMeasurementEntity
    {
        public DateTime Time { get; set; }
        public int ErrorCode { get; set; }
        public IList<SensorParameterMeasurementEntity> SensorParameterMeasurements { get; set; }
        
        public MultiSensorParameterMeasurementEntity()
        {
            SensorParameterMeasurements = new List<SensorParameterMeasurementEntity>();
        }
    }
}
