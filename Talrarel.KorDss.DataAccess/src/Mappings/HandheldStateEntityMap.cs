/*
 * Maps a recorded handheld session state. Session and sonde details become columns, the sensor
 * states form an owned one-to-many collection, and the site is a foreign key; both relations load
 * eagerly.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class HandheldStateEntityMap : ClassMap<HandheldStateEntity>
    {
        public HandheldStateEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.RecordCreationDate);
            Map(x => x.SondeSerialNumber);
            Map(x => x.TechnicanName);
            Map(x => x.SessionName);
            Map(x => x.FolderTag);
            Map(x => x.DataSetSize);
            Map(x => x.SessionStartDate);
            HasMany(x => x.SensorStates).Cascade.All().Not.LazyLoad();
            References(x => x.Site).Not.LazyLoad();
        }
    }
}
