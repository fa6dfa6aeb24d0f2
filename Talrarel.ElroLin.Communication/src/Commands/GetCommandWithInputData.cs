using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    ///     A Get command that passes data in order to get remote values.
    /// </summary>
    /// <typeparam name="TInputData">The type of the data to convert to bytes for the GET.</typeparam>
    /// <typeparam name="TTransformDataToBytes">The transformer to transform the input data into bytes.</typeparam>
    /// <typeparam name="TOutputData">The type of the data to return.</typeparam>
    /// <typeparam name="TTransformBytesToData">The transformer to transform the received bytes into the output data.</typeparam>
    internal abstract class GetCommand<TInputData, TTransformDataToBytes, TOutputData, TTransformBytesToData> : Command, IGetCommand<TOutputData>
        where TTransformDataToBytes : ITransformer<TInputData, byte[]>, new()
        where TTransformBytesToData : ITransformer<byte[], TOutputData>, new()
    {
        /// <summary>
        /// Kept as given and only turned into bytes when Execute runs, so one instance sends the
        /// same request each time it is executed.
        /// </summary>
        private readonly TInputData _inputData;

        /// <summary>
        ///     Initializes a new instance of the <see cref="GetCommand{TInputData, TTransformDataToBytes, TOutputData, TTransformBytesToData}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        protected GetCommand(uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger,
            IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
            // The input is stored unchanged; converting it to bytes is left until Execute so that
            // a bad value fails when the command runs, not when it is built.
            _inputData = inputData;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="GetCommand{TInputData, TTransformDataToBytes, TOutputData, TTransformBytesToData}" /> class.
        /// </summary>
        /// <param name="destination">The destination of the packet.</param>
        /// <param name="commandCode">The command code of the packet.</param>
        /// <param name="inputData">The input data to be used in the command.</param>
        /// <param name="messenger">The messenger to transport packets.</param>
        /// <param name="packetFactory">The packet factory.</param>
        /// <param name="timeout">The time to wait before throwing TimeoutExceptions.</param>
        protected GetCommand(uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout)
            : base(destination, commandCode, messenger, packetFactory, timeout)
        {
            // Same rule as the other constructor; only the timeout passed to the base differs.
            _inputData = inputData;
        }

        /// <summary>
        ///     Executes the command to get data.
        /// </summary>
        /// <returns>The received data, transformed into the output type.</returns>
        public TOutputData Execute()
        {
            // The input transformer runs first because its bytes become the request payload; the
            // reply transformer is applied only after the device answers.
            var inputTransformer = new TTransformDataToBytes();
            var payloadData = inputTransformer.Transform(_inputData);
            // The reply bytes come back from the shared base send, so any timeout or transport
            // failure surfaces here before any output conversion.
            var outputData = Execute(payloadData);
            var outputTransformer = new TTransformBytesToData();
            // A new output transformer is built per call, so the two transformers share nothing
            // and neither may rely on state left by an earlier reply.
            return outputTransformer.Transform(outputData);
        }
    }
}
