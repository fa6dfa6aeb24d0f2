using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    ///     A Set command that passes bytes in order to set remote values.
    /// </summary>
    internal abstract class SetBytesCommand : Command, ISetCommand
    {
        /// <summary>
        /// Sent as given with no conversion, so the caller fixes the exact byte order and length.
        /// The array reference is stored, and changes made to it before Execute are sent.
        /// </summary>
        private readonly byte[] _inputData;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetBytesCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        protected SetBytesCommand(uint destination, CommandCode commandCode, byte[] inputData, IMessenger messenger,
            IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
            // Keeps the caller's array as it is; no copy is made here.
            _inputData = inputData;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetBytesCommand" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        /// <param name="timeout">The time to wait before throwing TimeoutExceptions.</param>
        protected SetBytesCommand(uint destination, CommandCode commandCode, byte[] inputData, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout)
            : base(destination, commandCode, messenger, packetFactory, timeout)
        {
            // Same as the other constructor apart from the timeout passed to the base.
            _inputData = inputData;
        }

        /// <summary>
        ///     Executes the command to get set data.
        /// </summary>
        public void Execute()
        {
            // The stored bytes go out unchanged; reply bytes are dropped, so failure shows only as
            // an exception from the base send.
            Execute(_inputData);
        }
    }
}
