using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Command Details
    /// Command Type:  GET (3)
    /// Description: Returns DATA for parameters included in the data list. Heads transmit the data
    /// from their own parameter list. HOP passes thru directly
    /// Latency:  LOW (~6x(1 second per parameter))
    /// Availability: LOCAL + HOP (Yes)
    /// 
    /// Data Out: 20
    ///  8 bytes / each parameter
    /// Data Out: 0xeeffgghh DATA
    /// 
    /// Data returned in same order as Command ID 0x06 id Kds.Communication.Descriptors.Common.GetDataListParametersCommandCode
    /// 
    /// --------
    /// GET command.
    /// </summary>
    internal class GetListDataCommand : GetCommand<float[], FloatsTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetListDataCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetListDataCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetListDataCommandCode(), messenger, packetFactory)
        {
        }
    }
}
