/*
 * Maps CalibrationInfoEntity, including its calibration points and notes, its sensor type,
 * firmware and serial data, and a calibration time that is reached through a member name.
 */
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class CalibrationInfoEntityMap : ClassMap<CalibrationInfoEntity>
    {
        public CalibrationInfoEntityMap()
        {
            // Map Properties
            Id(x => x.Id);
            Map(x => x.VirtualDeleted);
            // Points and notes load together with the parent rather than lazily, and every save,
            // update or delete of the parent cascades to them.
            HasMany(x => x.CalPointList).Not.LazyLoad().Cascade.All();
            HasMany(x => x.NotesList).Not.LazyLoad().Cascade.All();
            Map(x => x.CalStatus).CustomType<int>();
            Map(x => x.CalParm).CustomType<int>();

            Map(x => x.CalibratorName);
            Map(x => x.SensorFirmwareVersion);
            Map(x => x.HandheldFirmwareVersion);
            Map(x => x.HandheldSerialNumber);
            Map(x => x.RecordCreationDate);
            // Reveal.Member maps a member that the code names only by string, so renaming
            // _sensorCalDateTime breaks the mapping at run time, not at compile time.
            Map(Reveal.Member<CalibrationInfoEntity>("_sensorCalDateTime"));
            Map(x => x.ProbeType).CustomType<int>();

            References(x => x.SensorTypeEntity).Cascade.All().Not.LazyLoad();
        }
    }
}
