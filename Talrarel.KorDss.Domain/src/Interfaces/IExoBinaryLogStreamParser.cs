/*
 * Parses an in-memory stream, passed with a file name, into measurement sessions, returning
 * failures through an out log.
 */
using System.Collections.Generic;
using System.IO;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IExoBinaryLogStreamParser : IProgressReporter
    {
        IEnumerable<MultiSensorParameterMeasurementSession> Parse(MemoryStream stream, string fileName, out FailureLog failLog);
    }
}
