/*
 * Query command for GetLoggingIntervalCommandCode that yields a float through FloatTransformer in
 * GetCommand. Destination, messenger and the concrete PacketFactory come from the caller; no
 * timeout is passed.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLoggingIntervalCommand : GetCommand<float, FloatTransformer>
    {
        internal GetLoggingIntervalCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLoggingIntervalCommandCode(), messenger, packetFactory)
        {
        }
    }
}
