/*
 * Query command for GetNitrateAutoStabilityCommandCode that yields a float through
 * FloatTransformer in GetCommand. The constructor takes the concrete PacketFactory and relies on
 * the base constructor without a timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetNitrateStabilityCommand : GetCommand<float, FloatTransformer>
    {
        internal GetNitrateStabilityCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetNitrateAutoStabilityCommandCode(), messenger, packetFactory)
        {
        }
    }
}
