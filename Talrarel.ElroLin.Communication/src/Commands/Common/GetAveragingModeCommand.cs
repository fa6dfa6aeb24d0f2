using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Reads the averaging mode; the same AveragingModeTransformer converts the reply here and the
    /// request in SetAveragingModeCommand, so both directions use one byte layout.
    /// </summary>
    internal class GetAveragingModeCommand : GetCommand<AveragingMode, AveragingModeTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetAveragingModeCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetAveragingModeCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetAveragingModeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
