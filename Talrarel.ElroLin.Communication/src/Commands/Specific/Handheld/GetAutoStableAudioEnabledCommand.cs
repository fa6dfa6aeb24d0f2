using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, AUDIO/TONE
    ///    Description: Returns boolean whether audio is enabled in 1 second readings (continuous or auto-stable)
    ///    LATENCY:  LOW  (~1 SEC) OR HIGH (~X SECS) DEPENDING ON STATE
    ///    Availability: AUTOSTABLE MODE ONLY
    ///    Units/Range/Comments: ---
    /// 
    ///    Example data when audio enabled and stabilized
    ///    &lt;-----&gt; &gt; &lt;GETS&gt; 4A * 0000  4A 00
    ///    &gt; &lt;-----&gt; &lt;SETS&gt; 4A * 0001  4A 01
    /// 
    ///    --------
    ///    GET command.
    /// 
    ///    00 = no audio
    ///    01 = Audio
    /// </summary>
    internal class GetAutoStableAudioEnabledCommand : GetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// BoolTransformer turns the reply into a bool; the doc gives 00 as no audio and 01 as
        /// audio.
        /// </summary>
        internal GetAutoStableAudioEnabledCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableAudioEnabledCommandCode(), messenger, packetFactory)
        {
        }
    }
}
