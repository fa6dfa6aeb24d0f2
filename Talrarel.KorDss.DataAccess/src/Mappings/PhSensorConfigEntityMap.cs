/*
 * Maps pH sensor settings: identifier, auto-stable and recalibration-interval flags, interval days
 * and buffer type, each stored in a column named after its property.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class PhSensorConfigEntityMap : ClassMap<PhSensorConfigEntity>
    {
        public PhSensorConfigEntityMap()
        {
            Id(x => x.Id);

            Map(x => x.IsAutoStableEnabled);
            Map(x => x.IsRecalIntervalEnabled);
            Map(x => x.RecalIntervalDays);
            Map(x => x.BufferType);
        }
    }
}
