/*
 * Query command for GetDepthRecalibrationPromptCommandCode that returns what GetByteCommand
 * produces, with no transformer or enum applied. The constructor takes the concrete PacketFactory
 * and sets no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetDepthRecalibrationPromptCommand : GetByteCommand
    {
        internal GetDepthRecalibrationPromptCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetDepthRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }

}
