using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Command Details
    /// Command Type:  GET (1)
    /// Description: Returns the max packet size allowed for this head.
    /// Latency:   LOW  (~1 second)
    /// Availability: LOCAL + HOP (yes)
    /// 
    /// Get Command
    /// 
    /// Data Out Description:
    /// Max Packet Size  2 bytes  0xaabb  Max bytes allowed in a packet for this head.
    /// 
    /// 
    /// Use to determine max packet size. Different heads may return different values.
    /// Firmware version and module type need to be considered when using the address 0xffff broad cast
    /// 
    /// --------
    /// GET command.
    /// </summary>
    internal class GetMaxDataSizeCommand : GetCommand<ushort, UshortTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetMaxDataSizeCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetMaxDataSizeCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetMaxDataSizeCommandCode(), messenger, packetFactory)
        {
        }
    }
}
