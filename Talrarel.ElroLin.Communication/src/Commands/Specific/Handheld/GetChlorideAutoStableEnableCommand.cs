using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type: Get
    ///    Description: Returns whether auto-stable is enabled for chloride.
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetChlorideAutoStableEnableCommand : GetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// BoolTransformer turns the reply into a bool, in the same form as the ammonium
        /// auto-stable enable command.
        /// </summary>
        internal GetChlorideAutoStableEnableCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetChlorideAutoStableEnableCommandCode(), messenger, packetFactory)
        {
        }
    }
}
