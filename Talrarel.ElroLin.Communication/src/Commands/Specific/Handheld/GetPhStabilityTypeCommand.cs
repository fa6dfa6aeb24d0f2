/*
 * Query command for GetPhAutoStableTypeCommandCode that yields a StabilityType through
 * StabilityTypeTransformer in GetCommand. Destination, messenger and the concrete PacketFactory
 * are forwarded to the base constructor that takes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetPhStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        internal GetPhStabilityTypeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetPhAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
