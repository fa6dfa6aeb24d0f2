/*
 * Stores one byte when the command is built and sends it as a one-byte payload through the
 * inherited byte-array Execute overload. This gives subclasses the parameterless Execute that
 * ISetCommand needs.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    /// Special case of the set command consisting of one byte.
    /// </summary>
    internal abstract class SetByteCommand : Command, ISetCommand
    {
        /// <summary>
        /// Set once by either constructor, so every call to Execute sends this same value.
        /// </summary>
        private readonly byte _inputData;

        /// <summary>
        /// Leaves the timeout to the base constructor that takes none.
        /// </summary>
        protected SetByteCommand(
            UInt32 destination,
            CommandCode commandCode,
            byte inputData,
            IMessenger messenger,
            IPacketFactory packetFactory)
            : base(destination, commandCode, messenger, packetFactory)
        {
            _inputData = inputData;
        }

        /// <summary>
        /// Matches the other constructor but passes an explicit timeout on to the base.
        /// </summary>
        protected SetByteCommand(
            UInt32 destination,
            CommandCode commandCode,
            byte inputData,
            IMessenger messenger,
            IPacketFactory packetFactory,
            TimeSpan timeout)
            : base(destination, commandCode, messenger, packetFactory, timeout)
        {
            _inputData = inputData;
        }


        public void Execute()
        {
            // Wraps the byte in a new one-element array on each call; for example, 5 is sent as {
            // 5 }.
            Execute(new[] { _inputData });
        }
    }
}
