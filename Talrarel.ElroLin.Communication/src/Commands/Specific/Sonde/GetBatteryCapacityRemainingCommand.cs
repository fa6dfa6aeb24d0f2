/*
 * Declares a get command that reads the remaining battery capacity from a destination as a float,
 * using FloatTransformer. It needs only the destination address, because the command code is built
 * without arguments.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class GetBatteryCapacityRemainingCommand : GetCommand<float, FloatTransformer>
    {
        internal GetBatteryCapacityRemainingCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetBatteryCapacityRemainingCommandCode(), messenger, packetFactory)
        {
        }
    }
}
