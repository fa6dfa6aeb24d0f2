using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, AUTO-STABLE READING
    ///    Description: Auto Stable value for Chloride
    ///    LATENCY:  LOW  (~1 SEC) OR HIGH (~X SECS) DEPENDING ON STATE
    ///    Availability: CHLORIDE ONLY
    ///    Units/Range/Comments: AUTO-STABLE MODE
    /// 
    ///    Example data when auto stabilized data are available:
    ///    &lt;-----&gt; &gt; &lt;GETS&gt;5E * 0000 0004
    ///    &gt; &lt;-----&gt; &lt;SETS&gt;5e * 000001F6 (scaled integer MMmm.mm)
    /// 
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetChlorideStabilityCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// Uses the same float reply handling as GetAmmoniumStabilityCommand; only the command code
        /// differs, so any change to the decoding affects both.
        /// </summary>
        internal GetChlorideStabilityCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetChlorideAutoStabilityCommandCode(), messenger, packetFactory)
        {
        }
    }
}
