/*
 * Stores multi-sensor measurement sessions in two places: the session row and its handheld state
 * go to the database through NHibernate units of work, and the readings go to an XML file in the
 * data files folder whose name is kept on the row. Save commits the row and then exports the XML.
 * GetByIds and GetAll load rows, re-import each file and map to domain objects. Delete removes the
 * file and then the row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NHibernate.Criterion;
using Talrarel.KorDss.DataAccess.Entities;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.DataAccess.Transformers;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhMultiSensorParameterMeasurementSessionRepository : IMultiSensorParameterMeasurementSessionRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly MultiSensorParameterMeasurementSessionDomainEntityTransformer _transformer;
        private readonly IDataPointsXmlFileProcessor _dataPointsXmlFileProcessor;
        private readonly IPathProvider _pathProvider;

        public NhMultiSensorParameterMeasurementSessionRepository(IUnitOfWorkFactory unitOfWorkFactory, IDataPointsXmlFileProcessor dataPointsXmlFileProcessor, IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
            _dataPointsXmlFileProcessor = dataPointsXmlFileProcessor;
            _unitOfWorkFactory = unitOfWorkFactory;
            _transformer = new MultiSensorParameterMeasurementSessionDomainEntityTransformer();
        }

        public void Save(MultiSensorParameterMeasurementSession measurementSession)
        {
            using (var uow = _unitOfWorkFactory.Create())
            {
                // The NHibernate session is passed so the state mapping can use it; the entity's
                // Measurements list is what gets exported to XML below.
                var multiSensorParameterMeasurementSessionEntity = _transformer.ToEntity(measurementSession, uow.Session);
                // The XML name is the source name and a new GUID, e.g. "run1.bin" becomes
                // "run1_<guid>.xml", so each session of one log has a readings file of its own.
                // Replace removes every ".bin" occurrence, not only the extension.
                multiSensorParameterMeasurementSessionEntity.DataPointsFileName = multiSensorParameterMeasurementSessionEntity.SourceFileName.Replace(".bin", "") + "_" + Guid.NewGuid().ToString("N") + ".xml";
                // The row is committed before the XML is written, so if the export throws, the row
                // stays with a file name but no file; ImportMeasurements reads a missing file as
                // no readings.
                uow.Session.SaveOrUpdate(multiSensorParameterMeasurementSessionEntity);
                uow.Commit();

                // The full path is the data files folder and the file name joined with a
                // backslash; every reader and Delete build it the same way, so a change to the
                // format must be made in all of them.
                _dataPointsXmlFileProcessor.ExportMeasurements(multiSensorParameterMeasurementSessionEntity.Measurements, _pathProvider.DataFilesPath + "\\" + multiSensorParameterMeasurementSessionEntity.DataPointsFileName);
            }
        }

        public IEnumerable<MultiSensorParameterMeasurementSession> GetByIds(IEnumerable<string> sessionNames)
        {
            using (var uow = _unitOfWorkFactory.Create())
            {
                // After JoinQueryOver the restriction applies to the joined State, so sessions are
                // matched by the state's SessionName, and names with no match are simply absent
                // from the result.
                var multiSensorParameterMeasurementSessionEntities = uow.Session.QueryOver<MultiSensorParameterMeasurementSessionEntity>().JoinQueryOver(x => x.State).WhereRestrictionOn(c => c.SessionName).IsIn(sessionNames.ToList()).List();
                // Readings are not columns of the row, so each entity's Measurements is refilled
                // from its XML file before mapping.
                foreach (var entity in multiSensorParameterMeasurementSessionEntities)
                {
                    entity.Measurements = _dataPointsXmlFileProcessor.ImportMeasurements(_pathProvider.DataFilesPath + "\\" + entity.DataPointsFileName);
                }
                return multiSensorParameterMeasurementSessionEntities.Select(_transformer.ToDomain);
            }
        }

        public IEnumerable<MultiSensorParameterMeasurementSession> GetAll()
        {
            using (var uow = _unitOfWorkFactory.Create())
            {
                var multiSensorParameterMeasurementSessionEntities = uow.Session.QueryOver<MultiSensorParameterMeasurementSessionEntity>().JoinQueryOver(x => x.State).List();
                foreach (var entity in multiSensorParameterMeasurementSessionEntities)
                {
                    entity.Measurements = _dataPointsXmlFileProcessor.ImportMeasurements(_pathProvider.DataFilesPath + "\\" + entity.DataPointsFileName);
                }
                return multiSensorParameterMeasurementSessionEntities.Select(_transformer.ToDomain);
            }
        }

        public void Delete(string sessionName)
        {
            using (var uow = _unitOfWorkFactory.Create())
            {
                // Only the Id of the session whose State has this name is projected; no match
                // gives null and the method returns without touching files or rows.
                var id = uow.Session.QueryOver<MultiSensorParameterMeasurementSessionEntity>().JoinQueryOver(x => x.State).Where(x => x.SessionName == sessionName).Select(x => x.Id).SingleOrDefault<int?>();
                if (!id.HasValue) return;

                var entity = (MultiSensorParameterMeasurementSessionEntity)uow.Session.Load(typeof(MultiSensorParameterMeasurementSessionEntity), id);
                var xmlFullNamePath = _pathProvider.DataFilesPath + "\\" + entity.DataPointsFileName;

                // The file is removed only if present, so a session whose XML is already gone can
                // still be deleted; this happens before the row delete is committed.
                if (File.Exists(xmlFullNamePath))
                {
                    File.Delete(xmlFullNamePath);
                }

                uow.Session.Delete(entity);
                uow.Commit();
            }
        }

        public IEnumerable<string> GetAllSourceFileNames()
        {
            using (var uow = _unitOfWorkFactory.Create())
            {
                // Projects the source file name without the state join, one entry per stored row,
                // so a source saved more than once appears more than once.
                return uow.Session.QueryOver<MultiSensorParameterMeasurementSessionEntity>().Select(x => x.SourceFileName).List<string>();
            }
        }

        private class MultiSensorParameterMeasurementSessionDomainEntityTransformer
        {
            private readonly HandheldStateDomainEntityTransformer _handheldStateTransformer = new HandheldStateDomainEntityTransformer();
            private readonly MultiSensorParameterMeasurementDomainEntityTransformer _measurementTransformer = new MultiSensorParameterMeasurementDomainEntityTransformer();

            public MultiSensorParameterMeasurementSessionEntity ToEntity(MultiSensorParameterMeasurementSession domain, NHibernate.ISession session)
            {
                var result = new MultiSensorParameterMeasurementSessionEntity
                {
                    State = _handheldStateTransformer.ToEntity(domain.State, domain.MultiSensorParameterMeasurements, session),
                    Measurements = domain.MultiSensorParameterMeasurements.Select(_measurementTransformer.ToEntity).ToList(),
                    SourceFileName = domain.SourceFileName
                };
                return result;
            }

            public MultiSensorParameterMeasurementSession ToDomain(MultiSensorParameterMeasurementSessionEntity entity)
            {
                // Expects entity.Measurements to be filled already, which the repository does by
                // importing the XML.
                return new MultiSensorParameterMeasurementSession(_handheldStateTransformer.ToDomain(entity.State), entity.Measurements.Select(_measurementTransformer.ToDomain).ToList(), entity.SourceFileName);
            }
        }

        private class MultiSensorParameterMeasurementDomainEntityTransformer
        {
            public MultiSensorParameterMeasurementEntity ToEntity(MultiSensorParameterMeasurement domain)
            {
                var sensorParameterMeasurementEntityDomainTransformer = new SensorParameterMeasurementEntityDomainTransformer();

                var result =
                    new MultiSensorParameterMeasurementEntity
                        {
                            ErrorCode = (int) domain.ErrorCode,
                            Time = domain.Time,
                            SensorParameterMeasurements =
                                domain.SensorParameterMeasurements.Select(sensorParameterMeasurementEntityDomainTransformer.ToEntity).ToList()
                        };
                return result;
            }

            public MultiSensorParameterMeasurement ToDomain(MultiSensorParameterMeasurementEntity entity)
            {
                var result = new MultiSensorParameterMeasurement
                                 {
                                     Time = entity.Time,
                                     ErrorCode = (uint) entity.ErrorCode,
                                     SensorParameterMeasurements =
                                         entity.SensorParameterMeasurements.ToDictionary(x => new SensorParameter(x.Parameter, x.SensorSerialNumber), y => y.Value)
                                 };
                return result;
            }
        }
    }
}
