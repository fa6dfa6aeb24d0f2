/*
 * Query command for GetLoggingSpaceRemainingCommandCode that yields a float through
 * FloatTransformer in GetCommand. The constructor requires the concrete PacketFactory and uses the
 * base constructor that takes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLoggingSpaceRemainingCommand : GetCommand<float, FloatTransformer>
    {
        internal GetLoggingSpaceRemainingCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLoggingSpaceRemainingCommandCode(), messenger, packetFactory)
        {
        }
    }
}
