/*
 * Abstract base for commands carrying one typed input: Execute converts the stored value to bytes
 * with TTransformDataToBytes, passes them to the base Execute overload and returns its byte array.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal abstract class GetBytesCommand<TInputData, TTransformDataToBytes> : Command, IGetCommand<byte[]>
        where TTransformDataToBytes : ITransformer<TInputData, byte[]>, new()
    {
        /// <summary>
        /// Stored as given and converted only when Execute runs, so each call transforms it again.
        /// </summary>
        private readonly TInputData _inputData;

        protected GetBytesCommand
            (uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
            _inputData = inputData;
        }

        protected GetBytesCommand(uint destination, CommandCode commandCode, TInputData inputData, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout) : base(destination, commandCode, messenger, packetFactory, timeout)
        {
            _inputData = inputData;
        }

        public byte[] Execute()
        {
            // The new() constraint lets a fresh transformer be made per call.
            var transformer = new TTransformDataToBytes();
            var transformedData = transformer.Transform(_inputData);

            return Execute(transformedData);
        }
    }
}
