/*
 * Writes the ODO membrane serial number from a string through SetCommand, with
 * AsciiStringToBytesTransformer as the transformer. GetMembraneSerialNumberCommand reads it back
 * using the matching BytesToAsciiStringTransformer.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Sets the EXO's ODO membrane serial number.
    /// </summary>
    internal class SetMembraneSerialNumberCommand : SetCommand<string, AsciiStringToBytesTransformer>
    {
        /// <summary>
        /// The string passes to the base unchanged, with no length or null check here. A new
        /// SetMembraneSerialNumberCommandCode is created for each instance.
        /// </summary>
        internal SetMembraneSerialNumberCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetMembraneSerialNumberCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
