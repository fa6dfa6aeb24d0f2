/*
 * Writes the factory To parameters from a string through SetCommand, using
 * K1StringToBytesTransformer as the transformer type. Reading them back goes through
 * GetFactoryToCommand, which names a different transformer.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Sets the factory TO parameters given a string in "1, 2, 3" format.
    /// </summary>
    internal class SetFactoryToCommand : SetCommand<string, K1StringToBytesTransformer>
    {
        /// <summary>
        /// The string is forwarded without checks, so parsing its contents and handling null are
        /// left to the base and K1StringToBytesTransformer.
        /// </summary>
        internal SetFactoryToCommand(uint destination, string inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetFactoryToCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
