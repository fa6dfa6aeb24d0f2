using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    ///     A Set command that passes data in order to set remote values.
    /// </summary>
    /// <typeparam name="TInputData">The type of the data to convert to bytes for the SET.</typeparam>
    /// <typeparam name="TTransformDataToBytes">The transformer to transform the input data into bytes.</typeparam>
    internal abstract class SetCommand<TInputData, TTransformDataToBytes> : Command, ISetCommand
        where TTransformDataToBytes : ITransformer<TInputData, byte[]>, new()
    {
        /// <summary>
        /// The value to write, held until Execute so the same instance can be executed again and
        /// send identical bytes.
        /// </summary>
        private readonly TInputData _inputData;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetCommand{TInputData, TTransformDataToBytes}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        protected SetCommand(uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger,
            IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
            // The input is stored unchanged; it is only converted to bytes when Execute runs, so
            // conversion errors show at send time.
            _inputData = inputData;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SetCommand{TInputData, TTransformDataToBytes}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        /// <param name="timeout">The time to wait before throwing TimeoutExceptions.</param>
        protected SetCommand(uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout)
            : base(destination, commandCode, messenger, packetFactory, timeout)
        {
            // Same as the other constructor apart from the timeout handed to the base.
            _inputData = inputData;
        }

        /// <summary>
        ///     Executes the command to get set data.
        /// </summary>
        public void Execute()
        {
            // A new transformer is made on each call, which the new() constraint allows, so it
            // must hold no state between calls.
            var transformer = new TTransformDataToBytes();
            // The transformer alone decides the payload layout and length the device receives.
            var payloadData = transformer.Transform(_inputData);
            // Any reply bytes are dropped; a SET reports failure only through an exception thrown
            // by the base send.
            Execute(payloadData);
        }
    }
}
