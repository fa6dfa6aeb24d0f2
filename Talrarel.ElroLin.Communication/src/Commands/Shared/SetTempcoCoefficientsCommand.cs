/*
 * Declares a set command that writes one float as the tempco coefficients of a device or
 * measurement. The value goes to SetCommand as inputData, with FloatTransformer as the transformer
 * type, and the selector is placed in the command code.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class SetTempcoCoefficientsCommand : SetCommand<float, FloatTransformer>
    {
        internal SetTempcoCoefficientsCommand(uint destination, ushort deviceOrMeasurement, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTempcoCoefficientsCommandCode(deviceOrMeasurement), inputData, messenger, packetFactory)
        {
        }
    }
}
