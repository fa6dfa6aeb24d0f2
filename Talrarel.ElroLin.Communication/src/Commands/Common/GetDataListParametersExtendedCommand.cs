using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    ///    Command Details
    ///    Command Type:  GET (3)
    ///    Description: Gets the extended list parameters
    ///    Latency:  HIGH (~15 seconds)
    ///    Availability: LOCAL + HOP (no)
    /// 
    ///    Data Out Description for if TransmittedParameterCountExtended.Value is 0x526
    ///    	12 bytes per parameter
    ///    		2 bytes - 0xhhdd CaD mnemonic; hh high nibble
    ///    		2 bytes - 0xaabb  parcode
    ///    		8 bytes  0xeeffgghh DATA
    /// 
    /// Data Out Description for if TransmittedParameterCountExtended.Value is 0x525. This is for backwards compatibility
    /// 	16 bytes per parameter
    /// 		2 bytes - 0xhhdd CaD mnemonic; hh high nibble
    /// 		2 bytes - 0xaabb  parcode
    /// 		8 bytes  0xeeffgghh DATA
    /// 		4 bytes - 0xTTTTssnn 
    /// 	        Sentinal flag  	1 byte. 0x00 - No, 0x01=Yes 
    ///                 Parameter Sample Time (UNIX TIME)
    /// 	        Param ID number 	1 byte. 
    /// --------
    /// GET command.
    /// </summary>
    internal class GetDataListParametersExtendedCommand : GetCommand<ExtendedParameterList, BytesToExtendedParameterListTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetDataListParametersExtendedCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetDataListParametersExtendedCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetDataListParametersExtendedCommandCode(), messenger, packetFactory)
        {
        }
    }
}
