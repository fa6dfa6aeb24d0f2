/*
 * Loads and saves calibration info entities through NHibernate. The overloads that take an
 * ISession leave the transaction to the caller. The parameterless GetAll and the batch Save open
 * their own unit of work from the factory instead. Both reads skip rows whose VirtualDeleted flag
 * is set.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccessInterfaces.Interfaces;
using Talrarel.KorDss.Domain.Entities;
using ISession = NHibernate.ISession;
using NHibernate.Linq;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhCalibrationInfoRepository : ICalibrationInfoRepository
    {
        /// <summary>
        /// Only the self-contained overloads use this factory; the session-taking overloads ignore
        /// it.
        /// </summary>
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public NhCalibrationInfoRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
        }


        public IList<CalibrationInfoEntity> GetAll(ISession session)
        {
            // List() runs the query, and ToList() copies the results into a new List that the
            // caller owns.
            return session.QueryOver<CalibrationInfoEntity>().Where(p => p.VirtualDeleted == false).List().ToList();
        }


        public void Save(ISession session, CalibrationInfoEntity calPoint)
        {
            // SaveOrUpdate inserts a new entity or updates a persistent one, but nothing is
            // committed here; that is up to the caller's transaction.
            session.SaveOrUpdate(calPoint);
        }

        public CalibrationInfoEntity GetById(ISession session, int id)
        {
            // Returns null both when the id does not exist and when the row is soft-deleted, so
            // callers cannot tell the two apart.
            return session.QueryOver<CalibrationInfoEntity>().Where(p=>p.Id == id && p.VirtualDeleted == false).SingleOrDefault();
        }

        public void Save(IEnumerable<CalibrationInfoEntity> calInfoEntities)
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // ToList() lets ForEach run over any IEnumerable; every entity joins the same
                // session, so they are committed together.
                calInfoEntities.ToList().ForEach(x => 
                    uow.Session.SaveOrUpdate(x));
                // If SaveOrUpdate throws, Commit is skipped and the unit of work is disposed
                // without committing.
                uow.Commit();
            }
        }

        public IList<CalibrationInfoEntity> GetAll()
        {
            using (IUnitOfWork uow = _unitOfWorkFactory.Create())
            {
                // The list is materialized inside the using block, so it stays usable after the
                // unit of work is disposed.
                return uow.Session.QueryOver<CalibrationInfoEntity>().Where(p => p.VirtualDeleted == false).List().ToList();
            }
        }
    }
}
