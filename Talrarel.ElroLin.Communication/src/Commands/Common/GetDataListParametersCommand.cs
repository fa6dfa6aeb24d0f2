using System.Collections.Generic;
using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Command Details
    /// Command Type:  GET (3)
    /// Description: Returns N TRANSMITTED PARAMETERS and IDENTIFIERS for parameters included in the
    /// data list, and name size.
    /// Latency:  HIGH (~15 seconds)
    /// Availability: LOCAL + HOP (no)
    /// 
    /// Data Out Description:
    /// 	12 bytes per parameter
    /// 		2 bytes - 0xhhdd CaD mnemonic; hh high nibble
    /// 		2 bytes - 0xaabb  parcode
    /// 		8 bytes  0xeeffgghh DATA
    /// 
    /// --------
    /// GET command.
    /// </summary>
    internal class GetDataListParametersCommand : GetCommand<List<ParameterDescriptor>, BytesToParameterDescriptorsTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetDataListParametersCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetDataListParametersCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetDataListParametersCommandCode(), messenger, packetFactory)
        {
        }
    }
}
