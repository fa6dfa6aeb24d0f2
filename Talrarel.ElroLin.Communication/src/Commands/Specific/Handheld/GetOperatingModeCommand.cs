/*
 * Query command for GetOperatingModeCommandCode that yields an OperatingMode through
 * OperatingModeTransformer in GetCommand. The constructor fixes only the command code, takes the
 * concrete PacketFactory and passes no timeout.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetOperatingModeCommand : GetCommand<OperatingMode, OperatingModeTransformer>
    {
        internal GetOperatingModeCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetOperatingModeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
