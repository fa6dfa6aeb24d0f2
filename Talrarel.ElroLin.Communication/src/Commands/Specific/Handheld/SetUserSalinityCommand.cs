using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the user-defined salinity level. This ONLY applies
    /// when the Handheld is NOT attached to a conductivity sensor.
    /// </summary>
    internal class SetUserSalinityCommand : SetCommand<float, FloatTransformer>
    {
        /// <summary>
        /// The salinity is sent as one float via FloatTransformer. Per the summary, it has effect
        /// only without a conductivity sensor attached, yet the command is sent regardless.
        /// </summary>
        internal SetUserSalinityCommand(uint destination, float inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetUserSalinityCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
