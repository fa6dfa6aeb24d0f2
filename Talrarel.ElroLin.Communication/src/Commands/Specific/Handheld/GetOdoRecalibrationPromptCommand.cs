/*
 * Query command for GetOdoRecalibrationPromptCommandCode that returns what GetByteCommand
 * produces, uninterpreted here; the constructor requires the concrete PacketFactory and sets no
 * timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetOdoRecalibrationPromptCommand: GetByteCommand
    {
        internal GetOdoRecalibrationPromptCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetOdoRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }
}
