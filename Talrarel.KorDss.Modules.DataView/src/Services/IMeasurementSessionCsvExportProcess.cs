/*
 * Defines the contract for exporting a collection of measurement sessions to CSV.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IMeasurementSessionCsvExportProcess
    {
        void Export(IEnumerable<MultiSensorParameterMeasurementSession> measurementSessions);
    }
}
