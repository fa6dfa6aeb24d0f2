/*
 * Declares a get command that reads the remaining logging space from a destination as a float,
 * with FloatTransformer as the transformer type. It takes no input beyond the destination address.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetLoggingSpaceRemainingCommand : GetCommand<float, FloatTransformer>
    {
        internal GetLoggingSpaceRemainingCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLoggingSpaceRemainingCommandCode(), messenger, packetFactory)
        {
        }
    }
}
