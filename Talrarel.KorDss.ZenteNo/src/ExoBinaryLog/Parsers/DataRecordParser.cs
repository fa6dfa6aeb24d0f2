/*
 * Turns one data record's payload into a DataRecord by reading each header field at a fixed byte
 * offset and then splitting the remaining bytes into float values. Parse calls one private reader
 * per field, and each reader indexes the same array on its own, so their order has no effect on
 * the result. The header is laid out as id at 0, seconds at 1 to 4, milliseconds at 5 to 6, sample
 * count at 7 to 10 and fault status at 11 to 14. Multi-byte fields are read with BitConverter, so
 * they follow the machine's byte order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    /// <summary>
    /// Decodes a data record's payload: a 15-byte header followed by 4-byte float values.
    /// </summary>
    public class DataRecordParser : IDataRecordParser
    {
        #region IDataRecordParser Members

        /// <summary>
        /// An array shorter than the 15-byte header makes one of the BitConverter header reads
        /// throw before any values are parsed.
        /// </summary>
        public DataRecord Parse(byte[] binaryDataRecord)
        {
            var uniqueId = ParseUniqueId(binaryDataRecord);
            var timestamp_sec = ParseTimestampSec(binaryDataRecord);
            var timestamp_ms = ParseTimestampMs(binaryDataRecord);
            var sampleCount = ParseSampleCount(binaryDataRecord);
            var sondeFaultStatus = ParseSondeFaultStatus(binaryDataRecord);
            var values = ParseValues(binaryDataRecord);

            var dataRecord = new DataRecord
                             {
                                 UniqueId = uniqueId,
                                 Timestamp_sec = timestamp_sec,
                                 Timestamp_ms = timestamp_ms,
                                 SampleCount = sampleCount,
                                 SondeFaultStatus = sondeFaultStatus,
                                 Values = values
                             };
            return dataRecord;
        }

        #endregion

        private uint ParseUniqueId(byte[] dataBinaryRecord)
        {
            // The unique id is one byte, widened to uint.
            return (uint)dataBinaryRecord[0];
        }

        private uint ParseTimestampSec(byte[] dataBinaryRecord)
        {
            return BitConverter.ToUInt32(dataBinaryRecord, 1);
        }
        
        /// <summary>
        /// The milliseconds field takes two bytes at 5 and 6, which is why the sample count starts
        /// at 7.
        /// </summary>
        private ushort ParseTimestampMs(byte[] dataBinaryRecord)
        {
            return BitConverter.ToUInt16(dataBinaryRecord, 5);
        }

        private uint ParseSampleCount(byte[] dataBinaryRecord)
        {
            return BitConverter.ToUInt32(dataBinaryRecord, 7);
        }

        private uint ParseSondeFaultStatus(byte[] dataBinaryRecord)
        {
            // Fault status fills bytes 11 to 14, so the header ends exactly at byte 15, where
            // ParseValues begins.
            return BitConverter.ToUInt32(dataBinaryRecord, 11);
        }

        private IList<float> ParseValues(byte[] dataBinaryRecord)
        {
            var values = new List<float>();
            // Bytes after the 15-byte header are split into 4-byte floats; a trailing part of
            // fewer than 4 bytes is ignored, so 25 bytes give 2 values.
            var numberOfValues = (dataBinaryRecord.Count() - 15) / 4;

            foreach (var index in Enumerable.Range(0, numberOfValues))
            {
                // Value 0 is read at 15, value 1 at 19 and value 2 at 23.
                var dataValueIndex = 15 + (index * 4);
                var dataValue = BitConverter.ToSingle(dataBinaryRecord, dataValueIndex);
                values.Add(dataValue);
            }

            return values;
        }

    }
}
