/*
 * Receives device events to react to: an unexpected disconnect, or probes added or removed. Probe
 * changes arrive either as a single ProbeType or as an enumerable of them.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IGrowlNotificationService
    {
        void ReactToDeviceUnexpectedlyDisconnected();
        void ReactToProbeAdded(ProbeType addedProbe);
        void ReactToProbesAdded(IEnumerable<ProbeType> addedProbes);
        void ReactToProbeRemoved(ProbeType removedProbe);
        void ReactToProbesRemoved(IEnumerable<ProbeType> removedProbes);
    }
}
