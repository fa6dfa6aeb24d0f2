/*
 * Copies pH sensor configuration between the domain model and its entity. The nested recalibration
 * interval is flattened into two entity columns on the way in and rebuilt as a new
 * RecalIntervalConfig on the way out.
 */
using NHibernate;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class PhSensorConfigEntityDomainTransformer
    {
        /// <summary>
        /// Overwrites fields on an entity the caller supplies rather than creating one, so an
        /// already loaded row is updated in place.
        /// </summary>
        public void TransformToEntity(PhSensorConfig sensorConfig, PhSensorConfigEntity baseEntity)
        {
            baseEntity.BufferType = sensorConfig.BufferType;
            baseEntity.IsAutoStableEnabled = sensorConfig.IsAutoStableEnabled;
            baseEntity.IsRecalIntervalEnabled = sensorConfig.RecalInterval.IsEnabled;
            baseEntity.RecalIntervalDays = sensorConfig.RecalInterval.Days;
        }

        public PhSensorConfig TransformToDomain(PhSensorConfigEntity entity)
        {
            return new PhSensorConfig
            {
                RecalInterval = new RecalIntervalConfig
                {
                    Days = entity.RecalIntervalDays,
                    IsEnabled = entity.IsRecalIntervalEnabled
                },
                IsAutoStableEnabled = entity.IsAutoStableEnabled,
                BufferType = entity.BufferType
            };
        }
    }
}
