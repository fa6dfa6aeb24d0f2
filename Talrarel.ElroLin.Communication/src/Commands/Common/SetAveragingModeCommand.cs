using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Writes the averaging mode with the same AveragingModeTransformer the GET uses, so a value
    /// read back and written again keeps the same byte encoding.
    /// </summary>
    internal class SetAveragingModeCommand : SetCommand<AveragingMode, AveragingModeTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SetAveragingModeCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal SetAveragingModeCommand(uint destination, AveragingMode inputData, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new SetAveragingModeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
