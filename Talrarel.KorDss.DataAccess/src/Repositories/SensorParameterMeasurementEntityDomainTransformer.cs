/*
 * Turns one reading, a pair of sensor parameter and value, into the entity stored per reading,
 * copying the key's parameter and serial number and the value field by field.
 */
using System.Collections.Generic;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    internal class SensorParameterMeasurementEntityDomainTransformer
    {
        public SensorParameterMeasurementEntity ToEntity(KeyValuePair<SensorParameter, double> sensorParameterMeasurementPair)
        {
            var result = new SensorParameterMeasurementEntity
            {
                Parameter = sensorParameterMeasurementPair.Key.Parameter,
                SensorSerialNumber = sensorParameterMeasurementPair.Key.SensorSerialNumber,
                Value = sensorParameterMeasurementPair.Value
            };
            return result;
        }
    }
}
