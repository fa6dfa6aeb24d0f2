/*
 * Query command for GetConductivityRecalibrationPromptCommandCode that returns whatever
 * GetByteCommand produces, with no enum or transformer applied here; the constructor takes the
 * concrete PacketFactory and passes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetConductivityRecalibrationPromptCommand: GetByteCommand
    {
        internal GetConductivityRecalibrationPromptCommand(uint destination, IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetConductivityRecalibrationPromptCommandCode(), messenger, packetFactory)
        {
        }
    }
}
