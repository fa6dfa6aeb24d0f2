/*
 * Query command for GetPhRecalibrationPromptCommandCode that returns what GetByteCommand produces,
 * with no transformer here; the constructor requires the concrete PacketFactory and passes no
 * timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetPhRecalibrationPromptCommand: GetByteCommand
    {
        internal GetPhRecalibrationPromptCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetPhRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }
}
