using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, AUTO-STABLE READING
    ///    Description: Auto Stable value for ammonium
    ///    LATENCY:  LOW  (~1 SEC) OR HIGH (~X SECS) DEPENDING ON STATE
    ///    Availability: AMMONIUM ONLY
    ///    Units/Range/Comments: AUTO-STABLE MODE
    /// 
    ///    Example data when auto stabilized data are available:
    ///    &lt;-----&gt; &gt; &lt;GETS&gt; 62 * 0000 0004
    ///    &gt; &lt;-----&gt; &lt;SETS&gt; 62 * 000001F6 (scaled integer MMmm.mm)
    /// 
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetAmmoniumStabilityCommand : GetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The device replies with a scaled integer, as in the doc example; FloatTransformer
        /// decides how that is turned into the float returned.
        /// </summary>
        internal GetAmmoniumStabilityCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAmmoniumAutoStabilityCommandCode(), messenger, packetFactory)
        {
        }
    }
}
