/*
 * Converts the state of a handheld logging session between its domain model and its entity. On the
 * way to the entity, the data-set size is computed from the measurements passed alongside. The
 * site goes through SiteEntityDomainTransformer with the session, and each sensor state is
 * converted by its own transformer. Reading back copies the stored size instead of recomputing it.
 */
using System.Linq;
using NHibernate;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    public class HandheldStateDomainEntityTransformer
    {
        private readonly SensorStateDomainEntityTransformer _sensorStateTransformer = new SensorStateDomainEntityTransformer();
        private readonly SiteEntityDomainTransformer _siteTransformer = new SiteEntityDomainTransformer();

        /// <summary>
        /// Because the session is passed on, converting the site can look up a stored row and save
        /// or update it as a side effect of this call. A null domain site gives a null entity site.
        /// </summary>
        public HandheldStateEntity ToEntity(HandheldState domain, System.Collections.Generic.IList<MultiSensorParameterMeasurement> multiSensorParameterMeasurement, ISession session)
        {
            // The size counts distinct timestamps, not measurements. Three sensors read at two
            // times give six measurements but a size of 2.
            var entity = new HandheldStateEntity
            {
                DataSetSize =
                    multiSensorParameterMeasurement.DistinctBy(x => x.Time).Count(),
                SessionName = domain.SessionName,
                FolderTag = domain.FolderTag,
                Site = _siteTransformer.ToEntity(session, domain.Site),
                SondeSerialNumber = domain.SondeSerialNumber,
                RecordCreationDate = domain.RecordCreationDate,
                TechnicanName = domain.TechnicanName,
                SessionStartDate = domain.SessionStartDate,
                SensorStates = domain.SensorStates.Select(_sensorStateTransformer.ToEntity).ToList()
            };



            return entity;
        }

        public HandheldState ToDomain(HandheldStateEntity entity)
        {
            var domain = new HandheldState
                         {
                             DataSetSize = entity.DataSetSize,
                             SessionName = entity.SessionName,
                             FolderTag = entity.FolderTag,
                             SessionStartDate = entity.SessionStartDate,
                             SensorStates = entity.SensorStates.Select(_sensorStateTransformer.ToDomain).ToList(),
                             Site = _siteTransformer.ConvertToDomain(entity.Site),
                             RecordCreationDate = entity.RecordCreationDate,
                             SondeSerialNumber = entity.SondeSerialNumber,
                             TechnicanName = entity.TechnicanName
                         };
            return domain;
        }
    }
}
