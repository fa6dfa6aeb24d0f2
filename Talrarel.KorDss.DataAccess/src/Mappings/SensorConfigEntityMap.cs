/*
 * Maps the sensor config entity to its id and three stability settings, stored as plain columns
 * with no relations.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.DataAccess.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SensorConfigEntityMap : ClassMap<SensorConfigEntity>
    {
        public SensorConfigEntityMap()
        {
            Id(x => x.Id);

            Map(x => x.IsAutoStableEnabled);
            Map(x => x.StabilityValue);
            Map(x => x.StabilityValueType);
        }
    }
}
