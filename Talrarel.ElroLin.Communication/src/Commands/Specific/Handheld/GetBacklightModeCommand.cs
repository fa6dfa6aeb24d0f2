using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET, BACKLIGHT
    ///    Description: Get Backlight Mode on all ODOs
    ///    Latency:  LOW (~1 second)
    ///    Availability: LOCAL ONLY
    ///    Comments:  ---
    /// 
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetBacklightModeCommand : GetCommand<BacklightMode, BacklightModeTransformer>
    {
        /// <summary>
        /// The reply is mapped to BacklightMode by BacklightModeTransformer, and the doc comment
        /// marks this as local only.
        /// </summary>
        internal GetBacklightModeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetBacklightModeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
