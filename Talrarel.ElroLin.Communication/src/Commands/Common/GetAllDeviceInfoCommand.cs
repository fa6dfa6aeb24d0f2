using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    /// Command Details
    /// Command Type:  GET (1)
    /// Description: Returns SYSTEM TYPE, SERIAL NUMBER and FIRMWARE VERSION.
    /// Latency:   LOW  (~1 second)
    /// Availability: LOCAL ONLY
    /// Units/Range/Comments: ---
    /// 
    /// --------
    /// GET command.
    /// </summary>
    internal class GetAllDeviceInfoCommand : GetCommand<DeviceDescription, DeviceDescriptionTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetAllDeviceInfoCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetAllDeviceInfoCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetAllDeviceInfoCommandCode(), messenger, packetFactory)
        {
        }
    }
}
