/*
 * Declares how FluentNHibernate stores calibratable sensor settings: an identifier column plus
 * auto-stable, recalibration-interval and stability columns, each named after its property.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class CalibratableSensorConfigEntityMap : ClassMap<CalibratableSensorConfigEntity>
    {
        public CalibratableSensorConfigEntityMap()
        {
            Id(x => x.Id);

            Map(x => x.IsAutoStableEnabled);
            Map(x => x.IsRecalIntervalEnabled);
            Map(x => x.RecalIntervalDays);
            Map(x => x.StabilityValue);
            Map(x => x.StabilityValueType);
        }
    }
}
