/*
 * Maps between the InstrumentConfig domain model and InstrumentConfigEntity, handing the handheld
 * section and each sensor section to a dedicated sub-transformer. Toward the entity, it takes the
 * entity already stored under the same name (or a new one) and overwrites its fields in place.
 * Toward the domain, it builds a fresh model. The entity keeps conductivity, temperature, pH and
 * ORP as flat properties, while the domain groups them into CtSensorConfig and PhOrpSensorConfig.
 */
using NHibernate.Linq;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Models.Config;
using ISession = NHibernate.ISession;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    internal class InstrumentConfigDomainEntityTransformer :
                IDomainEntityTransformer<InstrumentConfig, InstrumentConfigEntity>
    {
        /// <summary>
        /// One sub-transformer per section type. The calibratable one is shared by seven sensors:
        /// ammonium, conductivity, chloride, nitrate, ODO, turbidity and ORP.
        /// </summary>
        private readonly HandheldConfigEntityDomainTransformer _handheldTransformer;
        private readonly CalibratableSensorConfigEntityDomainTransformer _calibratableSensorTransformer;
        private readonly SensorConfigEntityDomainTransformer _sensorTransformer;
        private readonly PhSensorConfigEntityDomainTransformer _phSensorTransformer;
        private readonly DepthSensorConfigEntityDomainTransformer _depthSensorTransformer;

        public InstrumentConfigDomainEntityTransformer()
        {
            _handheldTransformer = new HandheldConfigEntityDomainTransformer();
            _calibratableSensorTransformer = new CalibratableSensorConfigEntityDomainTransformer();
            _sensorTransformer = new SensorConfigEntityDomainTransformer();
            _phSensorTransformer = new PhSensorConfigEntityDomainTransformer();
            _depthSensorTransformer = new DepthSensorConfigEntityDomainTransformer();
        }

        public InstrumentConfigEntity TransformToEntity(ISession session, InstrumentConfig domain)
        {
            // Name is the lookup key, so a model whose name matches a stored row turns into that
            // row and is updated rather than duplicated.
            InstrumentConfigEntity entity =
                session.QueryOver<InstrumentConfigEntity>().Where(p => p.Name == domain.Name).SingleOrDefault();
            if (entity == null)
            {
                // A fresh entity goes through the same CopyToEntity path as a loaded one.
                entity = new InstrumentConfigEntity();
            }

            // CopyToEntity passes the entity's existing Handheld and sensor sub-objects to the
            // sub-transformers as targets and does not assign new ones.
            CopyToEntity(session, domain, ref entity);
            return entity;
        }

        public InstrumentConfig TransformToDomain(InstrumentConfigEntity entity)
        {
            // CT pairs the entity's Conductivity and Temperature, and PhOrp pairs its pH and Orp,
            // mirroring how CopyToEntity splits them. CreationDate is unwrapped from the stored
            // SqlCeConstrainedDateTime through Value.
            return new InstrumentConfig
            {
                Name = entity.Name,
                CreationDate = entity.CreationDate.Value,

                Handheld = _handheldTransformer.TransformToDomain(entity.Handheld),
                Ammonium = _calibratableSensorTransformer.TransformToDomain(entity.Ammonium),
                CT = new CtSensorConfig
                {
                    Conductivity = _calibratableSensorTransformer.TransformToDomain(entity.Conductivity),
                    Temperature = _sensorTransformer.TransformToDomain(entity.Temperature)
                },
                Chloride = _calibratableSensorTransformer.TransformToDomain(entity.Chloride),
                Depth = _depthSensorTransformer.TransformToDomain(entity.Depth),
                Nitrate = _calibratableSensorTransformer.TransformToDomain(entity.Nitrate),
                Odo = _calibratableSensorTransformer.TransformToDomain(entity.Odo),
                Turbidity = _calibratableSensorTransformer.TransformToDomain(entity.Turbidity),
                PhOrp = new PhOrpSensorConfig
                {
                    Ph = _phSensorTransformer.TransformToDomain(entity.pH),
                    Orp = _calibratableSensorTransformer.TransformToDomain(entity.Orp)
                }
            };
        }

        /// <summary>
        /// Overwrites Name and CreationDate, then each section, on the given entity.
        /// </summary>
        private void CopyToEntity(ISession session, InstrumentConfig config, ref InstrumentConfigEntity baseEntity)
        {
            baseEntity.Name = config.Name;
            // The domain DateTime is wrapped here; TransformToDomain reads it back through Value.
            baseEntity.CreationDate = new SqlCeConstrainedDateTime(config.CreationDate);

            // The handheld transformer is the only sub-transformer that receives the session.
            _handheldTransformer.TransformToEntity(session, config.Handheld, baseEntity.Handheld);

            _calibratableSensorTransformer.TransformToEntity(config.Ammonium, baseEntity.Ammonium);

            // The domain's grouped CT section is split into two flat entity properties.
            _calibratableSensorTransformer.TransformToEntity(config.CT.Conductivity, baseEntity.Conductivity);
            _sensorTransformer.TransformToEntity(config.CT.Temperature, baseEntity.Temperature);

            _calibratableSensorTransformer.TransformToEntity(config.Chloride, baseEntity.Chloride);
            _depthSensorTransformer.TransformToEntity(config.Depth, baseEntity.Depth);
            _calibratableSensorTransformer.TransformToEntity(config.Nitrate, baseEntity.Nitrate);
            _calibratableSensorTransformer.TransformToEntity(config.Odo, baseEntity.Odo);
            _calibratableSensorTransformer.TransformToEntity(config.Turbidity, baseEntity.Turbidity);
            // The grouped PhOrp section is split into the entity's separate pH and Orp properties;
            // pH uses its own transformer, and ORP uses the calibratable one.
            _phSensorTransformer.TransformToEntity(config.PhOrp.Ph, baseEntity.pH);
            _calibratableSensorTransformer.TransformToEntity(config.PhOrp.Orp, baseEntity.Orp);
        }
    }
}
