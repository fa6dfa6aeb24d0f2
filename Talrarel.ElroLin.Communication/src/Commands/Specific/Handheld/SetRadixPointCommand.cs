/*
 * Sets the radix representation by passing a RadixType value to SetCommand. RadixTypeTransformer
 * is the transformer type, and SetRadixPointCommandCode is fixed as the command code.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the EXO user's desired radix representation.
    /// </summary>
    internal class SetRadixPointCommand : SetCommand<RadixType, RadixTypeTransformer>
    {
        /// <summary>
        /// Forwards the enum value, destination, messenger and packetFactory to the base without
        /// checks. A new command code object is created for each command instance.
        /// </summary>
        internal SetRadixPointCommand(uint destination, RadixType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetRadixPointCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
