/*
 * Query command for GetAutoStableSampleCountCommandCode that returns what GetByteCommand produces,
 * with no transformer here; the constructor takes the concrete PacketFactory and no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetSampleCountCommand : GetByteCommand
    {
        internal GetSampleCountCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetAutoStableSampleCountCommandCode(), messenger, packetFactory)
        {
        }
    }
}
