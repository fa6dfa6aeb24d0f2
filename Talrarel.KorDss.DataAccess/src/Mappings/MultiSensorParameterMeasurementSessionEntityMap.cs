/*
 * Maps a measurement session to its identifier, two file-name columns and an eagerly loaded
 * reference to its handheld state, which receives every cascaded save and delete.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;

    public class MultiSensorParameterMeasurementSessionEntityMap : ClassMap<MultiSensorParameterMeasurementSessionEntity>
    {
        public MultiSensorParameterMeasurementSessionEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.SourceFileName);
            Map(x => x.DataPointsFileName);

            References(x => x.State).Cascade.All().Not.LazyLoad();
        }
    }
}
