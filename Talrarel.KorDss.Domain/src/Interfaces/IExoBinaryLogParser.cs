/*
 * Parses a binary log, given as a file name or as an in-memory stream with its name, into
 * measurement sessions. Progress is a double here with its own change event, unlike the int in
 * IProgressReporter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IExoBinaryLogParser
    {
        IEnumerable<MultiSensorParameterMeasurementSession> ParseFile(string fileName);

        IEnumerable<MultiSensorParameterMeasurementSession> ParseStream(MemoryStream stream, string fileName);

        event ProgressChangedEventHandler ProgressChanged;

        double CurrentProgress { get; }
    }
}
