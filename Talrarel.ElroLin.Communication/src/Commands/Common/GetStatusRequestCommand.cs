using System;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Common
{
    /// <summary>
    ///     Gets the status of the device.
    /// </summary>
    internal class GetStatusRequestCommand : GetCommand<StatusCode, BytesToStatusCodeTransformer>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetStatusRequestCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        internal GetStatusRequestCommand(uint destination, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, new GetStatusRequestCommandCode(), messenger, packetFactory, TimeSpan.FromMilliseconds(2000))
        {
        }
    }
}
