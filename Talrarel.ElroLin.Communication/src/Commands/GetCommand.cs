using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    ///     A Get command that does not pass any data.
    /// </summary>
    /// <typeparam name="TOutputData">The type of the data to return.</typeparam>
    /// <typeparam name="TTransformBytesToData">The transformer to transform the received bytes into the output data.</typeparam>
    internal abstract class GetCommand<TOutputData, TTransformBytesToData> : Command, IGetCommand<TOutputData>
        where TTransformBytesToData : ITransformer<byte[], TOutputData>, new()
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GetCommand{TOutputData, TTransformBytesToData}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        protected GetCommand(uint destination, CommandCode commandCode, IMessenger messenger,
            IPacketFactory packetFactory) : base(destination, commandCode, messenger, packetFactory)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="GetCommand{TOutputData, TTransformBytesToData}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        /// <param name="timeout">The time to wait before throwing TimeoutExceptions.</param>
        protected GetCommand(uint destination, CommandCode commandCode, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout) : base(destination, commandCode, messenger, packetFactory, timeout)
        {
        }
            
        /// <summary>
        ///     Executes the command to get data.
        /// </summary>
        /// <returns>The received data, transformed into the output type.</returns>
        public TOutputData Execute()
        {
            // A null payload means the request carries no data bytes; the base Execute sends the
            // packet and returns the reply bytes.
            var outputData = Execute(null);
            // A fresh transformer is built on every call, which the new() constraint allows, so
            // transformers must keep no state between replies.
            var transformer = new TTransformBytesToData();
            // Any check on reply length or content happens inside the transformer, so a short or
            // malformed reply fails here rather than at the send.
            return transformer.Transform(outputData);
        }
    }
}
