/*
 * Copies calibratable sensor settings between the domain model and its persisted entity, in both
 * directions. The domain's nested RecalInterval is flattened into two entity fields on the way out
 * and rebuilt as a new RecalIntervalConfig on the way back. The auto-stable and stability settings
 * are copied across unchanged.
 */
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Transformers
{
	public class CalibratableSensorConfigEntityDomainTransformer
	{
		public void TransformToEntity(CalibratableSensorConfig sensorConfig, CalibratableSensorConfigEntity baseEntity)
		{
			baseEntity.IsAutoStableEnabled = sensorConfig.IsAutoStableEnabled;
			// TransformToEntity fills an entity that the caller supplies and returns nothing.
			// sensorConfig.RecalInterval must not be null, or reading its members throws.
			baseEntity.IsRecalIntervalEnabled = sensorConfig.RecalInterval.IsEnabled;
			baseEntity.RecalIntervalDays = sensorConfig.RecalInterval.Days;
			baseEntity.StabilityValue = sensorConfig.StabilityValue;
			baseEntity.StabilityValueType = sensorConfig.StabilityValueType;
		}

		public CalibratableSensorConfig TransformToDomain(CalibratableSensorConfigEntity entity)
		{
			var recalIntervalConfig = new RecalIntervalConfig
			                          	{
			                          		IsEnabled = entity.IsRecalIntervalEnabled,
			                          		Days = entity.RecalIntervalDays,
			                          	};
			var domain = new CalibratableSensorConfig
			             	{
			             		RecalInterval = recalIntervalConfig,
			             		IsAutoStableEnabled = entity.IsAutoStableEnabled,
			             		StabilityValue = entity.StabilityValue,
			             		StabilityValueType = entity.StabilityValueType,
			             	};
			return domain;
		}
	}
}
