/*
 * Contract that takes measurement sessions and returns a sequence of sessions with derived code
 * parameters added.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public interface IDerivedParamCodeUtility
    {
        IEnumerable<MultiSensorParameterMeasurementSession> AddDerviedCodeParams(
            IEnumerable<MultiSensorParameterMeasurementSession> sessions);
    }
}
