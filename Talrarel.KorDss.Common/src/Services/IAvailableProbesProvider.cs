/*
 * Exposes a sequence of available ProbeType values.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public interface IAvailableProbesProvider
    {
        IEnumerable<ProbeType> AvailableProbes { get; }
    }
}
