/*
 * Converts packets to and from the wire frame: a sync byte, a type byte, the sequence, a four-byte
 * destination and source, a four-byte command code, a two-byte data length, the data, and a
 * two-byte CRC over everything before it. Multi-byte numbers are written in the reverse of ToBytes
 * order and read back reversed the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class PacketTransformer : ITransformer<Packet, byte[]>, ITransformer<byte[], Packet>
    {
        internal const byte Sync = 126;
        internal const int Sync_ByteIndex = 0;

        internal const byte Type = 2;
        internal const int Type_ByteIndex = 1;

        internal const int Sequence_ByteIndex = 2;

        internal const int Destination_ByteIndex = 3;
        internal const int Destination_ByteCount = 4;

        internal const int Source_ByteIndex = 7;
        internal const int Source_ByteCount = 4;

        internal const int CommandCode_ByteIndex = 11;
        internal const int CommandCode_ByteCount = 4;

        internal const int DataLength_ByteIndex = 15;
        internal const int DataLength_ByteCount = 2;

        internal const int Data_ByteIndex = 17;
        internal const int Crc_ByteCount = 2;

        private readonly ICrcCalculator _crcCalculator;

        internal PacketTransformer(ICrcCalculator crcCalculator)
        {
            _crcCalculator = crcCalculator;
        }

        public byte[] Transform(Packet packet)
        {
            var toSend = new List<byte> { Sync, Type, packet.Sequence };
            toSend.AddRange(packet.Destination.ToBytes().Reverse());
            toSend.AddRange(packet.Source.ToBytes().Reverse());
            toSend.AddRange(new CommandCodeTransformer().Transform(packet.CommandCode));
            toSend.AddRange(((ushort)packet.Data.Length).ToBytes().Reverse());

            if (packet.Data.Length > 0)
            {
                toSend.AddRange(packet.Data);
            }

            // The CRC covers every byte from sync through the end of the data, so it must be
            // computed only after the data is added; like the other numbers it is appended
            // reversed.
            var crc = _crcCalculator.Calculate(toSend.ToArray()).Reverse();
            toSend.AddRange(crc);

            return toSend.ToArray();
        }

        /// <summary>
        /// Reads each field at its fixed offset: the length at bytes 15 and 16 says how many data
        /// bytes to take from offset 17, so a 19-byte frame with length 0 yields empty data. The
        /// trailing CRC, sync and type bytes are not read.
        /// </summary>
        public Packet Transform(byte[] packet)
        {
            var seq = packet[Sequence_ByteIndex];
            var destination = packet.Skip(Destination_ByteIndex).Take(Destination_ByteCount).Reverse().ToUint();
            var source = packet.Skip(Source_ByteIndex).Take(Source_ByteCount).Reverse().ToUint();
            var commandCode = new CommandCodeTransformer().Transform(packet.Skip(CommandCode_ByteIndex).Take(CommandCode_ByteCount).ToArray());
            var data = packet.Skip(Data_ByteIndex).Take(packet.Skip(DataLength_ByteIndex).Take(DataLength_ByteCount).Reverse().ToUshort()).ToArray();

            return new Packet(destination, source, commandCode, data, seq);
        }
    }
}
