/*
 * Stores measurement sessions. It can save one, load several by the names passed to GetByIds, list
 * all, delete one by name, and list the source file names the sessions came from.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    public interface IMultiSensorParameterMeasurementSessionRepository
    {
        void Save(MultiSensorParameterMeasurementSession session);
        IEnumerable<MultiSensorParameterMeasurementSession> GetByIds(IEnumerable<string> sessionNames);
        IEnumerable<MultiSensorParameterMeasurementSession> GetAll();
        void Delete(string sessionName);
        IEnumerable<string> GetAllSourceFileNames();
    }
}
