/*
 * Maps a sensor state with its probe and parent details.
 */
namespace Talrarel.KorDss.DataAccess.Mappings
{
    using FluentNHibernate.Mapping;
    using Talrarel.KorDss.DataAccess.Entities;
    using Talrarel.Common.Enums;

    public class SensorStateEntityMap : ClassMap<SensorStateEntity>
    {
        public SensorStateEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.SerialNumber);
            Map(x => x.ParentPort);
            Map(x => x.ParentName);
            Map(x => x.ParentSerialNumber);
            Map(x => x.ProbeType);
            // Parameters are plain values, not entities. Each one is a row in
            // SensorStateCodeParamTable that holds the value in CodeParamValueColumn, is keyed to
            // this sensor state and loads with it.
            HasMany(x => x.Parameters)
                .Table("SensorStateCodeParamTable")
                .Element("CodeParamValueColumn")
                .Cascade.All().Not.LazyLoad();
        }
    }
}
