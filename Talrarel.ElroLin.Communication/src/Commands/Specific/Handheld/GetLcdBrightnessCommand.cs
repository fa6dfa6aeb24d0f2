/*
 * Query command for GetLcdBrightnessCommandCode that returns what GetByteCommand produces, with no
 * transformer applied; the constructor takes the concrete PacketFactory and no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetLcdBrightnessCommand : GetByteCommand
    {
        internal GetLcdBrightnessCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetLcdBrightnessCommandCode(), messenger, packetFactory)
        {
        }
    }
}
