/*
 * Maps a named instrument configuration that points to one handheld configuration and one
 * configuration per sensor kind. Saving, updating or deleting it cascades to all of them, and all
 * load with it.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class InstrumentConfigEntityMap : ClassMap<InstrumentConfigEntity>
    {
        public InstrumentConfigEntityMap()
        {
            // Name is the primary key, so renaming a configuration changes its identity instead of
            // updating the existing row.
            Id(x => x.Name);

            Map(Reveal.Member<InstrumentConfigEntity>("_creationDateTime"));
            References(x => x.Handheld).Cascade.All().Not.LazyLoad();

            References(x => x.Ammonium).Cascade.All().Not.LazyLoad();
            References(x => x.Conductivity).Cascade.All().Not.LazyLoad();
            References(x => x.Temperature).Cascade.All().Not.LazyLoad();
            References(x => x.Chloride).Cascade.All().Not.LazyLoad();
            References(x => x.Depth).Cascade.All().Not.LazyLoad();
            References(x => x.Nitrate).Cascade.All().Not.LazyLoad();
            References(x => x.Odo).Cascade.All().Not.LazyLoad();
            References(x => x.Orp).Cascade.All().Not.LazyLoad();
            References(x => x.Turbidity).Cascade.All().Not.LazyLoad();

            References(x => x.pH).Cascade.All().Not.LazyLoad();
        }
    }
}
