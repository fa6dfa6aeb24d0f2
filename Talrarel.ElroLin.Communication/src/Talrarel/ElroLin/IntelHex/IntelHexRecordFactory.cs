/*
 * Builds IntelHexRecord objects in one of two ways: from separate fields, computing the checksum,
 * or from a full record line. A line is sliced at fixed character offsets, checked against a
 * recomputed checksum, and then mapped to the subclass for its type code. Both ways end in the
 * private Create that picks the subclass. Checksums come from the single
 * IntelHexChecksumCalculator held in a field.
 */
using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.IntelHex
{
    internal class IntelHexRecordFactory
    {
        #region Fields
        private readonly IntelHexChecksumCalculator _checksumCalculator = new IntelHexChecksumCalculator(); 
        #endregion Fields

        #region Methods
        /// <summary>
        /// Used to build new records: the checksum is computed over byteCount + address +
        /// recordType + data. data defaults to empty for records without a payload.
        /// </summary>
        internal IntelHexRecord Create(string byteCount, string address, string recordType, string data = "")
        {
            var recordForChecksumCalculation = PrepareRecordForChecksumCalculation(byteCount, address, recordType, data);
            var checksum = _checksumCalculator.Calculate(recordForChecksumCalculation);
            return Create(byteCount, address, recordType, checksum, data);
        }

        /// <summary>
        /// The offsets assume one leading character (the colon), which is skipped without being
        /// checked. For example, ":00000001FF" gives byte count "00", address "0000", type "01",
        /// zero data characters and checksum "FF".
        /// </summary>
        internal IntelHexRecord Create(string record)
        {
            var byteCount = GetByteCount(record);

            var address = GetAddress(record);

            var recordType = GetRecordType(record);

            // The byte count is in bytes and each byte takes two hex characters, so "10" (16
            // bytes) means 32 data characters.
            int recordDataCharCount = GetRecordDataCharCount(byteCount);

            var data = GetRecordData(record, recordDataCharCount);

            var checksum = GetChecksum(record, recordDataCharCount);

            // The checksum is verified before the subclass is chosen, so a record with a bad
            // checksum is rejected even when its type code is valid.
            ThrowIfInvalidChecksum(checksum, PrepareRecordForChecksumCalculation(byteCount, address, recordType, data));

            return Create(byteCount, address, recordType, checksum, data);
        }

        private static string PrepareRecordForChecksumCalculation(string byteCount, string address, string recordType, string data)
        {
            return byteCount + address + recordType + data;
        }

        private void ThrowIfInvalidChecksum(string checksum, string record)
        {
            var cs = _checksumCalculator.Calculate(record);
            // This is an ordinal string comparison against the calculator's uppercase two-digit
            // output.
            if (cs != checksum)
            {
                throw new InvalidChecksumException("Checksum is " + checksum + " but should be " + cs);
            }
        }

        private static string GetChecksum(string record, int dataCharCount)
        {
            // Skip and Take do not throw on short input. A truncated line yields a shorter
            // checksum string, which can never equal the two-character computed value.
            return new string(record.Skip(9 + dataCharCount).Take(2).ToArray());
        }

        private static string GetRecordData(string record, int dataCharCount)
        {
            return new string(record.Skip(9).Take(dataCharCount).ToArray());
        }

        private static string GetAddress(string record)
        {
            return new string(record.Skip(3).Take(4).ToArray());
        }

        private static string GetRecordType(string record)
        {
            return new string(record.Skip(7).Take(2).ToArray());
        }

        private static int GetRecordDataCharCount(string byteCount)
        {
            return 2 * new HexStringToBytesTransformer().Transform(byteCount).First();
        }

        private static string GetByteCount(string record)
        {
            return new string(record.Skip(1).Take(2).ToArray());
        }

        /// <summary>
        /// Maps the six type codes "00" to "05" to their subclasses; any other string throws
        /// InvalidRecordTypeException.
        /// </summary>
        private static IntelHexRecord Create(string byteCount, string address, string recordType, string checkSum, string data = "")
        {
            if (recordType == "00")
            {
                return new DataRecord(byteCount, address, data, checkSum);
            }

            if (recordType == "01")
            {
                return new EndOfFileRecord(byteCount, address, data, checkSum);
            }

            if (recordType == "02")
            {
                return new ExtendedSegmentAddressRecord(byteCount, address, data, checkSum);
            }

            if (recordType == "03")
            {
                return new StartSegmentAddressRecord(byteCount, address, data, checkSum);
            }

            if (recordType == "04")
            {
                return new ExtendedLinearAddressRecord(byteCount, address, data, checkSum);
            }

            if (recordType == "05")
            {
                return new StartLinearAddressRecord(byteCount, address, data, checkSum);
            }

            throw new InvalidRecordTypeException(recordType + " is not a valid Intel HEX record type");
        }
        #endregion Methods
    }
}
