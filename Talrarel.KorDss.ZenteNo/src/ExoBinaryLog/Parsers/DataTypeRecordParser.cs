/*
 * Turns a data-type record into its id, its revision, one port-and-device entry per sensor and one
 * port-and-parameter-code entry per parameter. Parse first reads the parameter and sensor counts
 * from single bytes. It then walks the fixed-stride sensor blocks, handing each block's device
 * bytes to a DeviceInfoRecordParser. Last, it reads the parameter entries, whose start offset
 * depends on the sensor count. Every offset is absolute within the input array, and the two counts
 * are used only to drive the loops, so neither one is stored in the returned record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Parsers
{
    /// <summary>
    /// Layout: id at 0, revision at 1, parameter count at 2, sensor count at 7, then one 39-byte
    /// block per sensor (1 port byte and 38 device bytes), then 3-byte parameter entries.
    /// </summary>
    public class DataTypeRecordParser : IDataTypeRecordParser
    {
        /// <summary>
        /// The first sensor block begins at byte 8; bytes 3 to 6, between the parameter count and
        /// the sensor count, are not read.
        /// </summary>
        private const int DeviceRecordsStartIndex = 8;
        private const int PortRecordLength = 1;
        /// <summary>
        /// Added to the one port byte, this gives the 39-byte stride that both the device offsets
        /// and the parameter start offset are computed from.
        /// </summary>
        private const int DeviceRecordLength = 38;

        /// <summary>
        /// A single instance is created in the constructor and reused for every sensor block.
        /// </summary>
        private readonly DeviceInfoRecordParser _deviceInfoRecordParser;

        public DataTypeRecordParser()
        {
            _deviceInfoRecordParser = new DeviceInfoRecordParser();
        }

        #region IDataTypeRecordParser Members

        /// <summary>
        /// The counts are used as given, so a record too short to hold a port byte or parameter
        /// entry that they imply makes that index or BitConverter read throw.
        /// </summary>
        public DataTypeRecord Parse(byte[] binaryDataTypeRecord)
        {
            var uniqueId = ParseUniqueId(binaryDataTypeRecord);
            var revision = ParseRevision(binaryDataTypeRecord);
            // The parameter count is read from byte 2 and the sensor count from byte 7.
            var parms = ParseParms(binaryDataTypeRecord);
            var sensors = ParseSensors(binaryDataTypeRecord);
            var deviceInfoRecords = ParseDeviceInfos(sensors, binaryDataTypeRecord);
            // The parameter list starts after every sensor block, so the sensor count must be
            // parsed first.
            var sensorParams = ParseParams(parms, sensors, binaryDataTypeRecord);

            var dataTypeRecord = new DataTypeRecord
                                 {
                                     UniqueId = uniqueId,
                                     Revision = revision,
                                     PortDeviceInfoRecords = deviceInfoRecords,
                                     PortParams = sensorParams
                                 };

            return dataTypeRecord;
        }

        #endregion

        /// <summary>
        /// The sensor count is one byte, from 0 to 255; with 0 sensors no device entries are built
        /// and the parameters start at byte 8.
        /// </summary>
        private int ParseSensors(byte[] binaryDataTypeRecord)
        {
            return binaryDataTypeRecord[7];
        }

        private int ParseParms(IEnumerable<byte> binaryDataTypeRecord)
        {
            return binaryDataTypeRecord.Skip(2).First();
        }

        /// <summary>
        /// The id and revision are each a single byte widened to uint.
        /// </summary>
        private uint ParseUniqueId(IEnumerable<byte> binaryDataTypeRecord)
        {
            return binaryDataTypeRecord.First();
        }

        private uint ParseRevision(IEnumerable<byte> binaryDataTypeRecord)
        {
            return binaryDataTypeRecord.Skip(1).First();
        }

        /// <summary>
        /// Entries are added in block order, each pairing the port byte at the block start with the
        /// device info that follows it.
        /// </summary>
        private IEnumerable<PortDeviceInfoRecord> ParseDeviceInfos(int recordCount, byte[] binaryDataTypeRecord)
        {
            var portDeviceInfoRecords = new List<PortDeviceInfoRecord>();

            foreach (var deviceIndex in Enumerable.Range(0, recordCount))
            {
                var port = ParseDeviceInfoPort(deviceIndex, binaryDataTypeRecord);
                var deviceInfoRecord = ParseDeviceInfoRecord(deviceIndex, binaryDataTypeRecord);

                portDeviceInfoRecords.Add(new PortDeviceInfoRecord(port, deviceInfoRecord));
            }

            return portDeviceInfoRecords;
        }

        private DeviceInfoRecord ParseDeviceInfoRecord(int deviceIndex, byte[] binaryDataTypeRecord)
        {
            // Sensor blocks are 39 bytes apart; sensor 2 starts at 8 + 39 * 2 = 86, and its device
            // data at 87.
            var deviceRecordStart = DeviceRecordsStartIndex + ((DeviceRecordLength + PortRecordLength)*deviceIndex);
            var portByteOffset = 1;
            var deviceInfoStartIndex = deviceRecordStart + portByteOffset;

            // Skip hands the whole remainder of the record to the device parser, not only the
            // 38-byte block; that parser reads no further than offset 25, so the trailing bytes
            // are ignored.
            var deviceInfoRecord =
                _deviceInfoRecordParser.Parse(binaryDataTypeRecord.Skip(deviceInfoStartIndex).ToArray());

            return deviceInfoRecord;
        }

        private int ParseDeviceInfoPort(int deviceIndex, byte[] binaryDataTypeRecord)
        {
            // The port byte is the first byte of its block; sensor 0's port is at 8 and sensor 1's
            // at 47.
            var deviceRecordStart = DeviceRecordsStartIndex + ((DeviceRecordLength + PortRecordLength)*deviceIndex);
            return binaryDataTypeRecord[deviceRecordStart];
        }

        /// <summary>
        /// recordCount is the parameter count read from byte 2.
        /// </summary>
        private IEnumerable<PortParamRecord> ParseParams(int recordCount, int sensorCount, byte[] binaryDataTypeRecord)
        {
            var portParamRecords = new List<PortParamRecord>();
            // For 2 sensors the parameters start at 8 + 39 * 2 = 86.
            var firstParamStartIndex = DeviceRecordsStartIndex + ((DeviceRecordLength + PortRecordLength)*sensorCount);
            var paramLength = 3;

            foreach (var paramIndex in Enumerable.Range(0, recordCount))
            {
                // Each parameter entry is a port byte followed by a 2-byte parameter code.
                var portParamRecordStart = firstParamStartIndex + (paramLength*paramIndex);

                // With 2 sensors, parameter 1 starts at 86 + 3 = 89, with its port byte at 89 and
                // its code at 90 to 91.
                var port = binaryDataTypeRecord[portParamRecordStart];
                // The enum cast is not checked, so a code with no named ParamCode member is kept
                // as its raw number.
                var paramCode =
                    (ParamCode) BitConverter.ToUInt16(binaryDataTypeRecord, portParamRecordStart + 1);

                portParamRecords.Add(new PortParamRecord(port, paramCode));
            }
            // A parameter count of 0 returns an empty list.
            return portParamRecords;
        }
    }
}
