/*
 * Declares a set command that sends a float altitude to a destination, using FloatTransformer as
 * the transformer type. Unlike the shared commands, it takes no device or measurement selector,
 * and its command code is built with no arguments.
 */
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Pressure;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Pressure
{
    internal class SetAltitudeCommand : SetCommand<float, FloatTransformer>
    {
        internal SetAltitudeCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetAltitudeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
