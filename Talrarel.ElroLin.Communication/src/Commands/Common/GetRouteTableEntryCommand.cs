using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    ///     Gets an entry of the route table.
    /// </summary>
    internal class GetRouteTableEntryCommand : GetCommand<ushort, UshortTransformer, RouteTableEntry, BytesToRouteTableEntryTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetRouteTableEntryCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetRouteTableEntryCommand(uint destination, ushort inputData, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetRouteTableEntryCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
