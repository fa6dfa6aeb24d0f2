/*
 * Maps a depth sensor's settings between the domain model and its entity; the only settings are
 * the recalibration interval. Its enabled flag and day count are flattened into two entity fields,
 * and they are rebuilt into a new RecalIntervalConfig when read back.
 */
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.DataAccess.Transformers
{
	public class DepthSensorConfigEntityDomainTransformer
	{
		public void TransformToEntity(DepthSensorConfig sensorConfig, DepthSensorConfigEntity baseEntity)
		{
			baseEntity.IsRecalIntervalEnabled = sensorConfig.RecalInterval.IsEnabled;
			baseEntity.RecalIntervalDays = sensorConfig.RecalInterval.Days;
		}

		public DepthSensorConfig TransformToDomain(DepthSensorConfigEntity entity)
		{
			var domain = new DepthSensorConfig
			             	{
			             		RecalInterval = new RecalIntervalConfig
			             		                	{
			             		                		IsEnabled = entity.IsRecalIntervalEnabled,
			             		                		Days = entity.RecalIntervalDays,
			             		                	},
			             	};
			return domain;
		}
	}
}
