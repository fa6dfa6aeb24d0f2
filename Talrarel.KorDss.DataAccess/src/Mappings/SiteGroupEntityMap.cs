/*
 * Maps site groups keyed by name, with an eagerly loaded many-to-many link to sites that saves new
 * or changed sites with the group.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SiteGroupEntityMap : ClassMap<SiteGroupEntity>
    {
        public SiteGroupEntityMap()
        {
            Id(x=>x.Name);
            HasManyToMany(x=>x.Sites).Cascade.SaveUpdate().Not.LazyLoad();
        }
    }
}
