/*
 * Decodes a device-info record into a DeviceInfoRecord by reading each field at a fixed byte
 * offset.
 */
using System;
using System.Linq;

using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    internal class DeviceInfoRecordParser
    {
        public DeviceInfoRecord Parse(byte[] deviceInfoRecord)
        {
            var parsedRecord = new DeviceInfoRecord
            {
                Product = ParseProduct(deviceInfoRecord),
                Model = ParseModel(deviceInfoRecord),
                SubModel = ParseSubModel(deviceInfoRecord),
                Ports = ParsePorts(deviceInfoRecord),
                MfgSerialNumberBytes = ParseMfgSerialNumberBytes(deviceInfoRecord)
            };

            return parsedRecord;
        }

        private ushort ParseProduct(byte[] deviceInfoRecord)
        {
            // BitConverter follows the host's byte order. On a little-endian machine, bytes 0x01
            // 0x00 give product 1.
            return BitConverter.ToUInt16(deviceInfoRecord, 0);
        }

        private ushort ParseModel(byte[] deviceInfoRecord)
        {
            return BitConverter.ToUInt16(deviceInfoRecord, 2);
        }

        private ushort ParseSubModel(byte[] deviceInfoRecord)
        {
            return BitConverter.ToUInt16(deviceInfoRecord, 4);
        }

        private byte ParsePorts(byte[] deviceInfoRecord)
        {
            // The record must hold at least 7 bytes, or these reads throw. Bytes 7 to 16 are never
            // read.
            return deviceInfoRecord[6];
        }

        private byte[] ParseMfgSerialNumberBytes(byte[] deviceInfoRecord)
        {
            // The serial number is bytes 17 to 25. A shorter record yields fewer bytes rather than
            // an error.
            return deviceInfoRecord.Skip(17).Take(9).ToArray();
        }
    }
}
