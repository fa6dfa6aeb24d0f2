using System.Collections.Generic;
using Talrarel.KorDss.Domain.Entities;
using ISession = NHibernate.ISession;

namespace Talrarel.KorDss.DataAccessInterfaces.Interfaces
{
    /// <summary>
    /// Stores calibration records; reads leave out records marked deleted.
    /// </summary>
    public interface ICalibrationInfoRepository
    {
        /// <summary>
        /// Every record not marked deleted, read in the caller's session.
        /// </summary>
        IList<CalibrationInfoEntity> GetAll(ISession session);

        /// <summary>
        /// Saves one record in the caller's session; the caller commits.
        /// </summary>
        void Save(ISession session, CalibrationInfoEntity calPoint);

        /// <summary>
        /// The record with this id, or null when it is missing or marked deleted.
        /// </summary>
        CalibrationInfoEntity GetById(ISession session, int id);

        /// <summary>
        /// Saves all the records in one unit of work and commits them together.
        /// </summary>
        void Save(IEnumerable<CalibrationInfoEntity> calInfoEntities);
    }
}
