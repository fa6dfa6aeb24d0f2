/*
 * Handler type receiving a sequence of probe types.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.Collections.Generic;

    using Talrarel.Common.Enums;

    public delegate void ProbeTypesEventHandler(IEnumerable<ProbeType> probeTypes);
}
