using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    ///     Command Details
    ///     Command Type: SET (3)
    ///     Description: Forces a rebuild of the route table.
    ///     Latency: MEDIUM (~2 second)
    ///     Availability: LOCAL + HOP (yes)
    ///     Comments
    ///     --------
    ///     SET command.
    /// </summary>
    internal class FourceRouteTableRebuildCommand : SetCommand
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FourceRouteTableRebuildCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal FourceRouteTableRebuildCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new SetForceRouteTableRebuildCommandCode(), messenger, packetFactory)
        {
        }
    }
}
