using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, AUTO-STABLE Type
    ///    Description: Returns the stability-type of the ammonium autostable reading
    ///    LATENCY:  LOW  (~1 SEC) OR HIGH (~X SECS) DEPENDING ON STATE
    ///    Availability: AMMONIUM ONLY
    ///    Units/Range/Comments: ---
    /// 
    /// 
    ///    Example data when auto stabilized data are available:
    ///    &lt;-----&gt; &gt; &lt;GETS&gt; 61 * 0000
    ///    &gt; &lt;-----&gt; &lt;SETS&gt; 61 * 00 01 (0100 and 0410 for fast and slow stabilize)
    /// 
    ///    Example data when auto-stable reading is in progress:
    ///    &lt;-----&gt; &gt; &lt;GETS&gt; 61 * 0000
    ///    &gt; &lt;-----&gt; &lt;SETS&gt; 61 * 00 00
    /// 
    ///    --------
    ///    GET command.
    /// 
    ///    For ammonium stab type:  0x00= no stab, 0x01 = stabilized fast, 0x04 Stabilized slow
    /// </summary>
    internal class GetAmmoniumStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        /// <summary>
        /// The reply is mapped to StabilityType by StabilityTypeTransformer. A zero type means no
        /// stable reading yet, so callers can poll this until it is nonzero before reading the
        /// stability value.
        /// </summary>
        internal GetAmmoniumStabilityTypeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAmmoniumAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
