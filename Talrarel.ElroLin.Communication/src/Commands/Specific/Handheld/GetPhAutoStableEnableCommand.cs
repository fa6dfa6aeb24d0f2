/*
 * Query command for GetPhAutoStableEnableCommandCode that yields a bool through BoolTransformer in
 * GetCommand. Destination, messenger and the concrete PacketFactory come from the caller; no
 * timeout is set.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetPhAutoStableEnableCommand : GetCommand<bool, BoolTransformer>
    {
        internal GetPhAutoStableEnableCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetPhAutoStableEnableCommandCode(), messenger, packetFactory)
        {
        }
    }
}
