/*
 * Contract that turns one master record into a sequence of multi-sensor parameter measurement
 * sessions, which may hold zero or more sessions.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog
{
    public interface IMasterRecordToSessionTransformer
    {
        IEnumerable<MultiSensorParameterMeasurementSession> Transform(MasterRecord masterRecord);
    }
}
