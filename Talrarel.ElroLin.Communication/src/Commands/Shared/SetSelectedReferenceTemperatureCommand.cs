/*
 * Declares a set command that writes a float selected reference temperature to one device or
 * measurement. The value goes to the SetCommand base as inputData, with FloatTransformer as the
 * transformer type, while the selector is carried in the command code.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class SetSelectedReferenceTemperatureCommand : SetCommand<float, FloatTransformer>
    {
        internal SetSelectedReferenceTemperatureCommand(uint destination, ushort deviceOrMeasurement, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetSelectedReferenceTemperatureCommandCode(deviceOrMeasurement), inputData, messenger, packetFactory)
        {
        }
    }
}
