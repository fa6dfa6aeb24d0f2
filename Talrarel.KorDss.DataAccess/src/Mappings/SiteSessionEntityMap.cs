/*
 * Maps site sessions with notes, technician, name, soft-delete flag and the private start-time
 * field. Their sensor data rows are loaded eagerly and cascade with the session.
 */
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SiteSessionEntityMap : ClassMap<SiteSessionEntity>
    {
        public SiteSessionEntityMap()
        {
            Id(x => x.Id);

            Map(x => x.SessionNotes);
            Map(x => x.Technican);
            Map(x=>x.SessionName);
            Map(x=>x.VirtualDeleted);
            Map(FluentNHibernate.Reveal.Member<SiteSessionEntity>("_startDateTime"));
            
            // Because the collection is inverse, a row joins a session only through its own
            // session reference.
            HasMany(x => x.SensorDataList)
                 .Inverse()
                 .Cascade.All()
                 .Not.LazyLoad();
        }
    }
}
