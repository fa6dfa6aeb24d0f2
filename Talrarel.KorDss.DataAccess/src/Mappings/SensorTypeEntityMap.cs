/*
 * Maps sensor types with their address, serial number, integer probe code and soft-delete flag,
 * plus their sonde type, parameter list, data rows and calibrations.
 */
using FluentNHibernate.Mapping;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class SensorTypeEntityMap : ClassMap<SensorTypeEntity>
    {
        public SensorTypeEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.AddressStr);
            Map(x => x.SerialNumber);
            Map(x => x.Probe).CustomType<int>();
            Map(x => x.VirtualDeleted);

            References(x => x.SondeTypeEntity).Cascade.All();

            // The parameters are plain values, not entities. They are kept in ObjectEnumTable, one
            // EnumValueColumn entry per item.
            HasMany(x => x.SensorParams).Cascade.All().Table("ObjectEnumTable").Element("EnumValueColumn");

            // Inverse means each data row's own reference holds the foreign key, so the link must
            // be set on the row. Cascade.All also deletes the rows along with their type.
            HasMany(x => x.SensorDataList)
                .Inverse().Cascade.All()
                .Not.LazyLoad();

            HasMany(x => x.CalibrationList)
                .Inverse().Cascade.All();
        }
    }
}
