using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    ///     A Get command that returns a byte.
    /// </summary>
    internal abstract class GetByteCommand : Command, IGetCommand<byte>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetByteCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        protected GetByteCommand(uint destination, CommandCode commandCode, IMessenger messenger,
            IPacketFactory packetFactory) : base(destination, commandCode, messenger, packetFactory)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="GetByteCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        /// <param name="timeout">The time to wait before throwing TimeoutExceptions.</param>
        protected GetByteCommand(uint destination, CommandCode commandCode, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout) : base(destination, commandCode, messenger, packetFactory, timeout)
        {
        }
        
        /// <summary>
        ///     Executes the command to get data.
        /// </summary>
        /// <returns>The first byte of the received data.</returns>
        public byte Execute()
        {
            // No payload is sent; the reply array must hold at least one byte.
            var outputData = Execute(null);
            // Only the first byte is used and any others are ignored. An empty reply throws
            // IndexOutOfRangeException, and a null reply throws NullReferenceException.
            return outputData[0];
        }
    }
}
