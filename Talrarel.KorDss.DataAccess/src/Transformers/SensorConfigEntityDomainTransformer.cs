/*
 * Copies the auto-stable flag, stability value and stability value type between the sensor
 * configuration domain model and its entity.
 */
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class SensorConfigEntityDomainTransformer
    {
        /// <summary>
        /// Updates the caller's entity in place, while TransformToDomain builds a new SensorConfig
        /// from the same three fields.
        /// </summary>
        public void TransformToEntity(SensorConfig sensorConfig, SensorConfigEntity baseEntity)
        {
            baseEntity.IsAutoStableEnabled = sensorConfig.IsAutoStableEnabled;
            baseEntity.StabilityValue = sensorConfig.StabilityValue;
            baseEntity.StabilityValueType = sensorConfig.StabilityValueType;
        }

        public SensorConfig TransformToDomain(SensorConfigEntity entity)
        {
            return new SensorConfig
            {
                IsAutoStableEnabled = entity.IsAutoStableEnabled,
                StabilityValue = entity.StabilityValue,
                StabilityValueType = entity.StabilityValueType
            };
        }
    }
}
