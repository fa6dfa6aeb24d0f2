/*
 * Fluent NHibernate map for CalPointEntity. It maps an Id, a deletion flag and a link to the
 * point's calibration info, plus one column per recorded value of the point, such as standard,
 * raw, pre- and post-cal values, temperature, lot data and gain.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    /// <summary />
    public class CalPointEntityMap : ClassMap<CalPointEntity>
    {
        /// <summary />
        public CalPointEntityMap()
        {
            // Map Properties
            Id(x => x.Id);
            Map(x => x.VirtualDeleted);

            // Many-to-one link, stored as a foreign key column that points to the calibration info
            // row.
            References(x => x.CalInfoEntity);

            Map(x => x.SensorValueStr);
            Map(x => x.Slope);
            Map(x => x.SlopePercent);
            // CustomType<int> writes this as an integer column in place of Fluent NHibernate's
            // default type for the property; QCScore below uses the same override.
            Map(x => x.TempType).CustomType<int>();
            Map(x => x.Standard);
            Map(x => x.PostCalValue);
            Map(x => x.RawValue);
            Map(x => x.Temperature);
            Map(x => x.AdditionalInput1);
            Map(x => x.AdditionalInput2);
            Map(x => x.AdditionalInput3);
            Map(x => x.Type);
            Map(x => x.Manufacturer);
            Map(x => x.LotNumber);
            Map(x => x.CalPointAccepted);
            Map(x => x.Stable);
            Map(x => x.QCScore).CustomType<int>();
            Map(x => x.Method);
            Map(x => x.PreCalValue);
            Map(x => x.CellConst);
            Map(x => x.Gain);
            Map(x => x.CalOffset);
        }
    }
}
