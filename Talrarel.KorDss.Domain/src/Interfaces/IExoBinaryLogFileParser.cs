/*
 * Parses a named binary log file into measurement sessions, returns failures through an out log,
 * and reports its progress.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IExoBinaryLogFileParser : IProgressReporter
    {
        IEnumerable<MultiSensorParameterMeasurementSession> Parse(string fileName, out FailureLog failLog);
    }
}
