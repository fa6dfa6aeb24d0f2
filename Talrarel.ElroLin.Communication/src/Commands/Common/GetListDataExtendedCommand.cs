using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Command Details
    /// Command Type:  GET (11)
    /// Description: Gets Parameter Data Extended
    /// Latency:  LOW (~6x(1 second per parameter))
    /// Availability: LOCAL + HOP (Yes)
    /// 
    /// Data Out: 20
    /// 			  1 byte - NP num parameters
    /// NP occurrence of
    ///    	 8 bytes  0xeeffgghh DATA	
    /// 		 4 bytes - 0xTTTTssnn 
    /// 	     Sentinal flag  	1 byte. 0x00 - No, 0x01=Yes 
    ///              Parameter Sample Time (UNIX TIME)
    /// 	     Param ID number 	1 byte. 
    /// 
    /// </summary>
    internal class GetListDataExtendedCommand : GetCommand<ExtendedParameterValueList, BytesToExtendedParameterValueListTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetListDataExtendedCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetListDataExtendedCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetListDataExtendedCommandCode(), messenger, packetFactory)
        {
        }
    }
}
