// Stand-in for the real handheld: one ElroLin frame as the handheld reads and writes it on the
// serial line: 0x7E 0x02 sequence destination(4) source(4) command(4) length(2) data crc(2),
// big-endian, the CRC (the project's CrcCalculator) over everything before it, high byte first.
// The command is a byte of status (top bit), method (next three bits) and device index (low
// four bits), the device or measurement number (2) and the variable (1).
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.Services;

namespace HandheldStandIn
{
    /// <summary>
    /// One ElroLin frame.
    /// </summary>
    public class ElroLinFrame
    {
        /// <summary>
        /// The method field of the command code.
        /// </summary>
        public const byte Ack = 0, Nak = 1, Get = 2, Set = 3;

        private const byte Sync = 0x7E;
        private const byte Type = 0x02;
        private const int HeaderLength = 17;
        private const int CrcLength = 2;

        public byte Sequence { get; set; }
        public uint Destination { get; set; }
        public uint Source { get; set; }
        /// <summary>
        /// The low four bits of the command's first byte (the device index), echoed in replies.
        /// </summary>
        public byte DeviceIndex { get; set; }
        public byte Method { get; set; }
        /// <summary>
        /// The command code's status bit (1 = dirty).
        /// </summary>
        public byte Status { get; set; }
        public ushort DeviceOrMeasurement { get; set; }
        public byte Variable { get; set; }
        public byte[] Data { get; set; } = new byte[0];

        /// <summary>
        /// The reply to this frame: same sequence and command, addressed back to its sender.
        /// </summary>
        public ElroLinFrame Reply(uint source, byte method, byte[] data)
        {
            return new ElroLinFrame
            {
                Sequence = Sequence,
                Destination = Source,
                Source = source,
                DeviceIndex = DeviceIndex,
                Method = method,
                DeviceOrMeasurement = DeviceOrMeasurement,
                Variable = Variable,
                Data = data
            };
        }

        /// <summary>
        /// The frame's bytes on the line.
        /// </summary>
        public byte[] ToBytes(ICrcCalculator crcCalculator)
        {
            var bytes = new List<byte> { Sync, Type, Sequence };
            bytes.AddRange(BigEndian(Destination, 4));
            bytes.AddRange(BigEndian(Source, 4));
            bytes.Add((byte)(((Status & 0x01) << 7) | ((Method & 0x07) << 4) | (DeviceIndex & 0x0F)));
            bytes.AddRange(BigEndian(DeviceOrMeasurement, 2));
            bytes.Add(Variable);
            bytes.AddRange(BigEndian((uint)Data.Length, 2));
            bytes.AddRange(Data);
            bytes.AddRange(crcCalculator.Calculate(bytes.ToArray()).Reverse());
            return bytes.ToArray();
        }

        /// <summary>
        /// Takes the first whole frame with a good CRC out of buffer, dropping what comes before it
        /// and any bad frame; null while no whole frame is there yet.
        /// </summary>
        public static ElroLinFrame Take(List<byte> buffer, ICrcCalculator crcCalculator)
        {
            while (true)
            {
                var start = buffer.IndexOf(Sync);
                if (start < 0)
                {
                    buffer.Clear();
                    return null;
                }
                buffer.RemoveRange(0, start);
                if (buffer.Count < 2)
                {
                    return null;
                }
                if (buffer[1] != Type)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                if (buffer.Count < HeaderLength)
                {
                    return null;
                }
                var length = (int)FromBigEndian(buffer, 15, 2);
                if (buffer.Count < HeaderLength + length + CrcLength)
                {
                    return null;
                }
                var frame = buffer.Take(HeaderLength + length + CrcLength).ToArray();
                var crc = crcCalculator.Calculate(frame.Take(HeaderLength + length).ToArray()).Reverse();
                if (!crc.SequenceEqual(frame.Skip(HeaderLength + length)))
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, frame.Length);
                return new ElroLinFrame
                {
                    Sequence = frame[2],
                    Destination = FromBigEndian(frame, 3, 4),
                    Source = FromBigEndian(frame, 7, 4),
                    DeviceIndex = (byte)(frame[11] & 0x0F),
                    Method = (byte)((frame[11] >> 4) & 0x07),
                    Status = (byte)(frame[11] >> 7),
                    DeviceOrMeasurement = (ushort)FromBigEndian(frame, 12, 2),
                    Variable = frame[14],
                    Data = frame.Skip(HeaderLength).Take(length).ToArray()
                };
            }
        }

        /// <summary>
        /// The low count bytes of value, most significant first.
        /// </summary>
        public static byte[] BigEndian(uint value, int count)
        {
            return Enumerable.Range(0, count).Select(i => (byte)(value >> (8 * (count - 1 - i)))).ToArray();
        }

        /// <summary>
        /// The float as four bytes, most significant first.
        /// </summary>
        public static byte[] BigEndian(float value)
        {
            return System.BitConverter.GetBytes(value).Reverse().ToArray();
        }

        private static uint FromBigEndian(IList<byte> bytes, int index, int count)
        {
            uint value = 0;
            for (var i = 0; i < count; i++)
            {
                value = (value << 8) | bytes[index + i];
            }
            return value;
        }
    }
}
