/*
 * Declares a set command that sends a float depth offset to a destination, with FloatTransformer
 * as the transformer type. Its command code takes no selector, so only the destination address
 * tells targets apart.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    internal class SetDepthOffsetCommand : SetCommand<float, FloatTransformer>
    {
        internal SetDepthOffsetCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetDepthOffsetCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
