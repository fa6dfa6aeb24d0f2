/*
 * Writes the raw dissolved oxygen coefficients from a RawCoefficients object through SetCommand,
 * with RawCoefficientsToBytesTransformer as the transformer type. GetRawCoefficientsCommand reads
 * them back as a string instead.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Odo;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Odo
{
    /// <summary>
    /// Sets the raw dissolved oxygen coefficients.
    /// </summary>
    internal class SetRawCoefficientsCommand : SetCommand<RawCoefficients, RawCoefficientsToBytesTransformer>
    {
        /// <summary>
        /// The RawCoefficients object is forwarded as the base input along with a new
        /// SetRawCoefficientsCommandCode. Nothing here checks it for null.
        /// </summary>
        internal SetRawCoefficientsCommand(uint destination, RawCoefficients inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetRawCoefficientsCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
