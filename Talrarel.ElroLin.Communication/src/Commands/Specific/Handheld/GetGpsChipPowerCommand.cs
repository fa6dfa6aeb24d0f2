/*
 * Query command for GetGpsChipPowerCommandCode that yields a GpsMode through GpsModeTransformer in
 * GetCommand. The caller supplies destination, messenger and the concrete PacketFactory; no
 * timeout is passed.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    internal class GetGpsChipPowerCommand : GetCommand<GpsMode, GpsModeTransformer>
    {
        internal GetGpsChipPowerCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetGpsChipPowerCommandCode(), messenger, packetFactory)
        {
        }
    }
}
