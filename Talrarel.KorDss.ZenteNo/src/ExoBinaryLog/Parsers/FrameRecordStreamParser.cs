/*
 * Splits a binary stream into framed records. Each pass scans byte by byte for the two-byte sync
 * marker, then reads a type byte, a 16-bit length, that many data bytes and a two-byte CRC. The
 * injected ICrcValidator checks the CRC against everything from sync through data. Frames with an
 * undefined type are dropped. Parsing ends when the stream runs out during the sync search or
 * inside the header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    public class FrameRecordStreamParser : IFrameRecordStreamParser
    {
        /// <summary>
        /// The marker is compared with two stream bytes decoded by BitConverter. On a little-endian
        /// host, it therefore appears in the stream as 0xAD followed by 0xDE.
        /// </summary>
        const ushort SyncValue = 0xDEAD;
        const int SyncFieldLength = 2;
        const int TypeFieldLength = 1;
        const int LengthFieldLength = 2;
        const int CrcFieldLength = 2;
        /// <summary>
        /// The data starts at offset 5, after 2 sync bytes, 1 type byte and 2 length bytes.
        /// </summary>
        const int DataFieldStart = SyncFieldLength + TypeFieldLength + LengthFieldLength;

        private readonly ICrcValidator _crcValidator;

        public FrameRecordStreamParser(ICrcValidator crcValidator)
        {
            _crcValidator = crcValidator;
        }

        #region IFrameRecordStreamParser Members

        /// <summary>
        /// Records found before a truncated tail are still returned.
        /// </summary>
        public IEnumerable<FrameRecord> Parse(BinaryReader reader)
        {
            var frameRecords = new List<FrameRecord>();

            while (true)
            {
                List<byte> currentDataBytes = SeekToNextSyncField(ref reader);

                if (currentDataBytes == null)
                    break;

                currentDataBytes.AddRange(reader.ReadBytes(TypeFieldLength));
                if (currentDataBytes.Count < SyncFieldLength + TypeFieldLength)
                    break;

                var currentRecordType = ParseRecordType(currentDataBytes);

                // An undefined type byte abandons the frame. Nothing more is read for it, and the
                // next pass restarts the sync search at the following byte.
                if (IsValidRecordType(currentRecordType))
                {
                    currentDataBytes.AddRange(reader.ReadBytes(LengthFieldLength));
                    // Fewer than two length bytes means the stream ended mid-header.
                    if (currentDataBytes.Count < DataFieldStart)
                        break;
                    var lengthOfDataField = ParseLength(currentDataBytes);
                    // ReadBytes may return fewer bytes at the end of the stream. The short data is
                    // kept, and the CRC check then judges it.
                    currentDataBytes.AddRange(reader.ReadBytes(lengthOfDataField));
                    byte[] currentData = ParseData(lengthOfDataField, currentDataBytes);
                    currentDataBytes.AddRange(reader.ReadBytes(CrcFieldLength));

                    // This uses the bytes actually read. For example, with length 10 and a full
                    // read, the CRC sits at offsets 15 and 16 and covers offsets 0 to 14.
                    int crcStartByte = DataFieldStart + currentData.Count();
                    var crc = ParseCrc(crcStartByte, currentDataBytes);
                    IEnumerable<byte> dataBytes = currentDataBytes.Take(crcStartByte);
                    bool isCrcValid = _crcValidator.IsValid(crc, dataBytes);

                    // A failed CRC still adds a record, with empty data and IsCrcValid false.
                    if (!isCrcValid)
                        currentData = new byte[0];

                    var frameRecord = new FrameRecord()
                                       {
                                           RecordType = currentRecordType,
                                           Data = currentData,
                                           IsCrcValid = isCrcValid
                                       };

                    frameRecords.Add(frameRecord);
                }
            }

            return frameRecords;
        }

        #endregion

        #region parser helper functions

        /// <summary>
        /// Slides a two-byte window, starting zeroed, one byte at a time. It returns the matched
        /// sync bytes as the start of the frame buffer, or null once ReadByte fails, which ends
        /// parsing.
        /// </summary>
        private List<byte> SeekToNextSyncField(ref BinaryReader reader)
        {
            var syncField = new byte[SyncFieldLength];
            UInt16 syncFieldValue;

            do
            {
                syncField[0] = syncField[1];

                try
                {
                    syncField[1] = reader.ReadByte();
                }
                catch
                {
                    return null;
                }

                syncFieldValue = ParseSync(syncField.ToArray<byte>());
            } while (!Equals(syncFieldValue, SyncValue));

            return new List<byte>(syncField);
        }

        bool IsValidRecordType(RecordType recordType)
        {
            // A type byte with no named RecordType member fails this check.
            return Enum.IsDefined(typeof(RecordType), recordType);
        }

        #endregion

        #region binary frame record parsing helper functions

        private UInt16 ParseSync(IEnumerable<byte> bytes)
        {
            return BitConverter.ToUInt16(bytes.ToArray(), 0);
        }

        private RecordType ParseRecordType(IEnumerable<byte> bytes)
        {
            return (RecordType) bytes.Skip(SyncFieldLength).First();
        }

        private int ParseLength(IEnumerable<byte> bytes)
        {
            // The length is read as an unsigned 16-bit value at offset 3, so the data field is at
            // most 65535 bytes.
            return BitConverter.ToUInt16(bytes.ToArray(), SyncFieldLength + TypeFieldLength);
        }

        private byte[] ParseData(int length, IEnumerable<byte> bytes)
        {
            return bytes.Skip(DataFieldStart).Take(length).ToArray();
        }

        private Crc ParseCrc(int startByte, IEnumerable<byte> bytes)
        {
            return new Crc(bytes.Skip(startByte).Take(CrcFieldLength));
        }

        #endregion
    }
}
