/*
 * Declares a set command that sends a float latitude to a destination, with FloatTransformer as
 * the transformer type. Like the other pressure setters, its command code is built without any
 * device or measurement selector.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    internal class SetLatitudeCommand : SetCommand<float, FloatTransformer>
    {
        internal SetLatitudeCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetLatitudeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
