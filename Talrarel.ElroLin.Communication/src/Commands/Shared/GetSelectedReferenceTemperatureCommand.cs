/*
 * Declares a get command that returns the selected reference temperature of one device or
 * measurement as a float, with FloatTransformer as the transformer type. The selector travels only
 * in the command code, and every other argument passes unchanged to GetCommand.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetSelectedReferenceTemperatureCommand : GetCommand<float, FloatTransformer>
    {
        internal GetSelectedReferenceTemperatureCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetSelectedReferenceTemperatureCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
