/*
 * Maps a sonde type with its sensor type list, which loads lazily and is Inverse: each sensor type
 * keeps its own foreign key, while saves and deletes still cascade.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.Domain.Entities;

    public class SondeTypeEntityMap: ClassMap<SondeTypeEntity>
    {
        public SondeTypeEntityMap()
        {
            Id(x => x.Id);
            Map( x => x.SondeID );
            Map( x => x.SerialNumber );
            Map( x => x.AddressStr );
            Map( x => x.VirtualDeleted );
            HasMany( x => x.SensorTypeEntityList ).Inverse().Cascade.All();
        }
    }
}
