using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    ///    Command Details
    ///    Command Type: Get
    ///    Description: Returns whether auto-stable is enabled for ammonium.
    ///    --------
    ///    GET command.
    /// </summary>
    internal class GetAmmoniumAutoStableEnableCommand : GetCommand<bool, BoolTransformer>
    {
        /// <summary>
        /// The reply is turned into a bool by BoolTransformer; how the reply byte maps to true or
        /// false is decided there.
        /// </summary>
        internal GetAmmoniumAutoStableEnableCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAmmoniumAutoStableEnableCommandCode(), messenger, packetFactory)
        {
        }
    }
}
