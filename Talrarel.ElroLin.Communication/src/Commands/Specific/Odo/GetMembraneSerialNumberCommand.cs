/*
 * Reads the ODO membrane serial number as a string through GetCommand, naming
 * BytesToAsciiStringTransformer for the reply. SetMembraneSerialNumberCommand writes the same
 * value using AsciiStringToBytesTransformer.
 */
using System.Reactive;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Gets the EXO's ODO membrane serial number.
    /// </summary>
    internal class GetMembraneSerialNumberCommand : GetCommand<string, BytesToAsciiStringTransformer>
    {
        /// <summary>
        /// Forwards only destination, messenger and packetFactory, along with a new
        /// GetMembraneSerialNumberCommandCode. The request carries no payload of its own.
        /// </summary>
        internal GetMembraneSerialNumberCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetMembraneSerialNumberCommandCode(), messenger, packetFactory)
        {
        }
    }
}
