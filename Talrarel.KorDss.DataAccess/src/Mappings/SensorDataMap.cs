/*
 * Maps sensor data rows to the ParamDataTable table. Each row stores its parameter code as an
 * integer and links to its sensor type, site and site session, all loaded eagerly.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SensorDataMap : ClassMap<SensorDataEntity>
    {
        public SensorDataMap()
        {
            Id(x => x.Id);

            Table("ParamDataTable");

            Map(x => x.ParamTypeCode).CustomType<int>();
            Map(x => x.SensorSerialNumber);

            References(x => x.SensorTypeEntity).Not.LazyLoad().Cascade.SaveUpdate();
            References(x => x.SiteEntity).Not.LazyLoad();
            // Saving a row also saves or updates its session and sensor type. The site has no
            // cascade, so it has to be persisted already.
            References(x => x.SiteSessionEntity).Cascade.SaveUpdate().Not.LazyLoad();

            Map(x => x.VirtualDeleted);
        }
    }
}
