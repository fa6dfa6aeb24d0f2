/*
 * Maps DepthSensorConfigEntity's Id, recalibration flag and day count. As its own ClassMap, it
 * gets its own table.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.DataAccess.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class DepthSensorConfigEntityMap : ClassMap<DepthSensorConfigEntity>
    {
        public DepthSensorConfigEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.IsRecalIntervalEnabled);
            Map(x => x.RecalIntervalDays);
        }
    }
}
