/*
 * Reads one reply frame from a connection and returns its bytes once the frame passes every check.
 * Each step makes sure enough bytes are buffered for its field. It then passes the buffer on, or
 * drops a prefix and resynchronises on the next sync byte, so stray or foreign bytes are skipped.
 * A frame is a sync byte, a type byte, a sequence byte, four destination bytes, four source bytes,
 * four command code bytes, two data length bytes, the data and two CRC bytes. One timeout covers
 * the whole call to ReadPacket, however many resyncs it takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class PacketReader
    {
        private const byte SYNC_BYTE = 0x7E;
        private const byte EXO_TYPE_BYTE = 0x02;
        private const byte KICK_SEQUENCE = 0x00;
        private readonly IConnection _connection;
        private readonly ISleepService _sleepService;
        private readonly IDateTimeProvider _dateTimeProvider;

        private TimeSpan _timeout;
        private readonly uint _expectedDestination;
        private readonly byte _expectedSequence;
        private readonly ICrcCalculator _crcCalculator;
        /// <summary>
        /// Set by ReadPacket; ReadBytes measures the timeout from this moment.
        /// </summary>
        private DateTime _startTime;

        public PacketReader(TimeSpan timeout, uint expectedDestination, byte expectedSequence, IConnection connection, ISleepService sleepService, IDateTimeProvider dateTimeProvider, ICrcCalculator crcCalculator)
        {
            _timeout = timeout;
            _expectedDestination = expectedDestination;
            _expectedSequence = expectedSequence;
            _connection = connection;
            _sleepService = sleepService;
            _dateTimeProvider = dateTimeProvider;
            _crcCalculator = crcCalculator;
        }

        public byte[] ReadPacket()
        {
            _startTime = _dateTimeProvider.Now;

            return ProcessSyncSection(new List<byte>());
        }

        private byte[] ProcessSyncSection(List<byte> data)
        {
            // Reads only when nothing is buffered; otherwise the leftover bytes are searched
            // first.
            if (data.Count == 0)
            {
                data.AddRange(ReadBytes(1));
            }

            var syncByteIndex = data.IndexOf(SYNC_BYTE);

            if (syncByteIndex >= 0)
            {
                return ProcessTypeSection(data.Skip(syncByteIndex).ToList());
            }

            // With no sync byte in the buffer, drops one byte and searches again, reading a fresh
            // byte once the buffer is empty.
            return ProcessSyncSection(data.Skip(1).ToList());
        }

        private byte[] ProcessTypeSection(List<byte> data)
        {
            if (data.Count < 2)
            {
                data.AddRange(ReadBytes(2 - data.Count));
            }

            if (data[1] == EXO_TYPE_BYTE)
            {
                return ProcessSequenceSection(data);
            }

            // A wrong type drops the sync byte so the search moves on to the next one.
            return ProcessSyncSection(data.Skip(1).ToList());
        }

        private byte[] ProcessSequenceSection(List<byte> data)
        {
            if (data.Count < 3)
            {
                data.AddRange(ReadBytes(3 - data.Count));
            }

            var currentSequence = data[2];

            // Sequence zero is never accepted, even when it is the expected sequence.
            if (_expectedSequence == currentSequence && currentSequence != KICK_SEQUENCE)
            {
                return ProcessDestinationSection(data);
            }

            return ProcessSyncSection(data.Skip(2).ToList());
        }

        private byte[] ProcessDestinationSection(List<byte> data)
        {
            if (data.Count < 7)
            {
                data.AddRange(ReadBytes(7 - data.Count));
            }

            // Bytes 3 to 6 are reversed before conversion to a uint.
            var destination = data.Skip(3).Take(4).Reverse().ToUint();

            // A destination of zero is accepted as well as the expected one.
            if (_expectedDestination != destination && destination != 0)
            {
                return ProcessSyncSection(data.Skip(3).ToList());
            }

            return ProcessSourceSection(data);
        }

        private byte[] ProcessSourceSection(List<byte> data)
        {
            if (data.Count < 11)
            {
                data.AddRange(ReadBytes(11 - data.Count));
            }

            return ProcessCommandCodeSection(data);
        }

        private byte[] ProcessCommandCodeSection(List<byte> data)
        {
            if (data.Count < 15)
            {
                data.AddRange(ReadBytes(15 - data.Count));
            }

            var commandCodeBytes = data.Skip(11).Take(4).ToArray();
            var commandCode = new CommandCodeTransformer().Transform(commandCodeBytes);

            return ProcessDataLengthSection(data);
        }

        private byte[] ProcessDataLengthSection(List<byte> data)
        {
            const int dataLengthBytesCount = 2;

            if (data.Count < 17)
            {
                data.AddRange(ReadBytes(17 - data.Count));
            }

            var dataSizeBytes = data.Skip(15).Take(dataLengthBytesCount).ToArray();
            var dataSize = dataSizeBytes.Reverse().ToUshort();

            // Bytes read ahead stay with the frame until its CRC is checked, so a good frame that
            // follows a bad one in the same read is still found.
            return ProcessCrcSection(data, dataSize);
        }

        private byte[] ProcessCrcSection(List<byte> data, int dataLength)
        {
            // 17 header bytes plus 2 CRC bytes; a data length of 5 means a 24-byte frame whose CRC
            // covers the first 22 bytes.
            const int nonDataBytesCount = 19;

            if (data.Count < nonDataBytesCount + dataLength)
            {
                data.AddRange(ReadBytes((nonDataBytesCount + dataLength) - data.Count));
            }

            var validateCrc = HasValidCrc(data.Take(nonDataBytesCount + dataLength).ToList());

            if (validateCrc)
            {
                return data.Take(nonDataBytesCount + dataLength).ToArray();
            }

            // A bad CRC drops the whole frame, and the search resumes right after it.
            return ProcessSyncSection(data.Skip(nonDataBytesCount + dataLength).ToList());
        }

        private byte[] ReadBytes(int bytesToRead)
        {
            var bytesRead = new List<byte>();

            while (bytesRead.Count < bytesToRead)
            {
                var now = _dateTimeProvider.Now;

                if ((now - _startTime) >= _timeout)
                {
                    throw new TimeoutException();
                }

                // One read can return more than was asked for; the surplus stays in the buffer,
                // and later steps use Take.
                var readBuffer = new byte[2048];

                // Reads only when bytes are waiting; otherwise the loop polls again until data
                // arrives or the timeout throws.
                var readCount = _connection.BytesToRead > 0 ? _connection.Read(readBuffer, 0, readBuffer.Length) : 0;

                bytesRead.AddRange(readBuffer.Take(readCount));
            }

            return bytesRead.ToArray();
        }

        private bool HasValidCrc(List<byte> data)
        {
            // The calculator's output is reversed before it is compared with the last two bytes of
            // the frame.
            var crc = _crcCalculator.Calculate(data.Take(data.Count - 2).ToArray()).Reverse();
            return crc.SequenceEqual(data.Skip(data.Count - 2));
        }
    }
}
