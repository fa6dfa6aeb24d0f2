/*
 * Reads the raw dissolved oxygen coefficients as a string through GetCommand, with
 * BytesToColonSeparatedStringTransformer. The write side, SetRawCoefficientsCommand, takes a
 * RawCoefficients object instead of a string.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Gets the raw dissolved oxygen coefficients as a string in "1, 2, 3" format.
    /// </summary>
    internal class GetRawCoefficientsCommand : GetCommand<string, BytesToColonSeparatedStringTransformer>
    {
        /// <summary>
        /// No input value exists for this get. Each instance gets a new
        /// GetRawCoefficientsCommandCode, and the other arguments pass through unchanged.
        /// </summary>
        internal GetRawCoefficientsCommand(uint destination, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetRawCoefficientsCommandCode(), messenger, packetFactory)
        {
        }
    }
}
