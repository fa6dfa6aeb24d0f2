/*
 * Maps sites with their name, image, GPS coordinates, description and creation time. Their custom
 * fields are loaded eagerly and are saved and deleted with the site.
 */
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SiteEntityMap : ClassMap<SiteEntity>
    {
        public SiteEntityMap()
        {
            Id(x => x.Id);

            Map(x=>x.Name);
            // The private _creationDateTime field is mapped by its name, so renaming that field
            // breaks this mapping.
            Map(FluentNHibernate.Reveal.Member<SiteEntity>("_creationDateTime"));
            Map(x => x.ImageName);
            Map(x => x.GpsLat );
            Map(x => x.GpsLong );
            Map(x => x.Description);


            HasMany(x => x.CustomFields).Cascade.All().Not.LazyLoad();
        }
    }
}
