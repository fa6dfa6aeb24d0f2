/*
 * Query command for GetAutoStableContinuousModeCommandCode that yields a bool through
 * BoolTransformer in GetCommand. Only the command code is fixed here; destination, messenger and
 * the concrete PacketFactory come from the caller.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetContinuousModeCommand : GetCommand<bool, BoolTransformer>
    {
        internal GetContinuousModeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableContinuousModeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
