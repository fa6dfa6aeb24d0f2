/*
 * Abstract base for payload-free commands whose reply is returned as raw bytes; both constructors
 * only forward to Command, one adding a timeout.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    internal abstract class GetBytesCommand : Command, IGetCommand<byte[]>
    {
        protected GetBytesCommand
            (uint destination, CommandCode commandCode, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
        }

        protected GetBytesCommand(uint destination, CommandCode commandCode, IMessenger messenger,
            IPacketFactory packetFactory, TimeSpan timeout) : base(destination, commandCode, messenger, packetFactory, timeout)
        {
        }

        public byte[] Execute()
        {
            // Null means no outgoing data; the base Execute overload receives it unchanged.
            return Execute(null);
        }
    }
}
