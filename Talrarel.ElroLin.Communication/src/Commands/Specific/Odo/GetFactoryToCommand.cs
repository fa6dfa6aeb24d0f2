/*
 * Reads the factory To parameters through GetCommand, which sends GetFactoryToCommandCode. The
 * class names BytesToColonSeparatedStringTransformer as the transformer for the string result, and
 * the request carries no input data.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Gets the factory TO parameters as a string in "1, 2, 3" format.
    /// </summary>
    internal class GetFactoryToCommand : GetCommand<string, BytesToColonSeparatedStringTransformer>
    {
        /// <summary>
        /// A get command takes no value, so only destination, a new command code, messenger and
        /// packetFactory go to the base.
        /// </summary>
        internal GetFactoryToCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetFactoryToCommandCode(), messenger, packetFactory)
        {
        }
    }
}
