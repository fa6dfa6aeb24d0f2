/*
 * Query command for GetChlorideAutoStableTypeCommandCode that yields a StabilityType, leaving
 * conversion to GetCommand with StabilityTypeTransformer. The constructor requires the concrete
 * PacketFactory even though the base accepts IPacketFactory.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetChlorideStabilityTypeCommand : GetCommand<StabilityType, StabilityTypeTransformer>
    {
        internal GetChlorideStabilityTypeCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetChlorideAutoStableTypeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
