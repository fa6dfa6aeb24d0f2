using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, HOLD DISPLAY DURING AUTO-STABLE READINGS
    ///    Description: Returns whether all readings are to be held
    ///    LATENCY:  LOW  (~1 SEC) OR HIGH (~X SECS) DEPENDING ON STATE
    ///    Availability: AUTOSTABLE MODE ONLY
    /// 
    ///    Example data when full screen hold occurs
    ///    &lt;-----&gt; &gt; &lt;GETS&gt; 4B * 0000
    ///    &gt; &lt;-----&gt; &lt;SETS&gt; 4B * 01
    /// 
    ///    --------
    ///    GET command.
    /// 
    ///    01 = hold all readings and toggle between cont and auto stable readings
    ///    00 = toggle auto and cont readings, ie., clear hold
    /// </summary>
    internal class GetAutoStableHoldAllReadingsCommand : GetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// BoolTransformer turns the reply into a bool; the doc gives 01 as hold all readings and
        /// 00 as clearing the hold.
        /// </summary>
        internal GetAutoStableHoldAllReadingsCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableHoldAllReadingsCommandCode(), messenger, packetFactory)
        {
        }
    }
}
