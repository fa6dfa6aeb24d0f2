/*
 * Defines a builder that turns measurement sessions into one CSV string using the supplied
 * delimiter character.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IMeasurementSessionCsvBuilder
    {
        string Build(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions, char delimiter);
    }
}
