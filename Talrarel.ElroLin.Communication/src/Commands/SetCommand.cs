/*
 * Adapts Command for write operations that carry no payload. Execute sends the command with null
 * data and discards the reply, so a NakException from the base is the only result a caller
 * observes.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    abstract class SetCommand : Command, ISetCommand
    {
        public SetCommand(uint destination, CommandCode commandCode, IMessenger messenger, IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
        }
        public SetCommand(uint destination, CommandCode commandCode, IMessenger messenger, IPacketFactory packetFactory, TimeSpan timeout)
            : base(destination, commandCode, messenger, packetFactory, timeout)
        {
        }

        /// <summary>
        /// Calls the base Execute with null and ignores the returned Data. A Nak still propagates
        /// as NakException.
        /// </summary>
        public void Execute()
        {
            base.Execute(null);
        }
    }
}
