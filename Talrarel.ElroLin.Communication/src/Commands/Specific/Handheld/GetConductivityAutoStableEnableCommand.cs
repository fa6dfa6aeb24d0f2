/*
 * Query command for GetConductivityAutoStableEnableCommandCode that yields a bool through
 * BoolTransformer in GetCommand. Only the concrete PacketFactory is accepted, and no timeout is
 * passed, so the base constructor without one is used.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetConductivityAutoStableEnableCommand : GetCommand<bool, BoolTransformer>
    {
        internal GetConductivityAutoStableEnableCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetConductivityAutoStableEnableCommandCode(), messenger, packetFactory)
        {
        }
    }
}
