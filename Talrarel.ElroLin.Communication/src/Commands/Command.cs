/*
 * Sends one request and returns its reply. Execute builds a packet through the packet factory from
 * the destination, the command code and an optional payload, hands it to the messenger with the
 * timeout, and turns a Nak reply into a NakException. The destination, code, collaborators and
 * timeout are set once in the constructor and are readonly, so each instance sends the same code
 * to the same destination every time.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    abstract class Command
    {
        private readonly IMessenger _messenger;
        private readonly IPacketFactory _packetFactory;
        private readonly CommandCode _commandCode;
        private readonly uint _destination;
        /// <summary>
        /// 500 ms default, kept when the four-argument constructor is used. The five-argument
        /// constructor overwrites it.
        /// </summary>
        private readonly TimeSpan _timeout = TimeSpan.FromMilliseconds(500.0);


        protected Command(uint destination, CommandCode commandCode, IMessenger messenger, IPacketFactory packetFactory)
        {
            _destination = destination;
            _messenger = messenger;
            _packetFactory = packetFactory;
            _commandCode = commandCode;
        }
        protected Command(uint destination, CommandCode commandCode, IMessenger messenger, IPacketFactory packetFactory, TimeSpan timeout)
        {
            _destination = destination;
            _messenger = messenger;
            _packetFactory = packetFactory;
            _commandCode = commandCode;
            _timeout = timeout;
        }

        /// <summary>
        /// A reply is treated as failure only when its method is Nak. Any other reply has its Data
        /// returned as it is, and a null commandData is passed straight to the factory.
        /// </summary>
        protected byte[] Execute(byte[] commandData = null)
        {
            Packet commandPacket = _packetFactory.Create(_destination, _commandCode, commandData);
            Packet responsePacket = _messenger.Send(commandPacket, _timeout);

            if (responsePacket.CommandCode.Method == CommandCode.MethodCode.Nak)
            {
                throw new NakException(responsePacket);
            }

            return responsePacket.Data;
        }
    }
}
