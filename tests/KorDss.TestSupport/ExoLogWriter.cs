using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Writes an EXO binary log: frames of sync 0xDEAD, type, length, data and the project's CRC.
    /// </summary>
    public sealed class ExoLogWriter
    {
        private readonly List<byte> _bytes = new List<byte>();

        /// <summary>
        /// A data-type record: one probe (product, model, submodel, serial) on a port, logging the
        /// given parameters from that port.
        /// </summary>
        public ExoLogWriter DataType(byte id, byte port, ProbeType probe, string serial, params ParamCode[] parameters)
        {
            var device = new byte[38];
            var type = (int)probe;
            BitConverter.GetBytes((ushort)(type / 1000000)).CopyTo(device, 0);
            BitConverter.GetBytes((ushort)(type / 10000 % 100)).CopyTo(device, 2);
            BitConverter.GetBytes((ushort)(type / 100 % 100)).CopyTo(device, 4);
            device[6] = (byte)(type % 100);
            Encoding.ASCII.GetBytes(serial).CopyTo(device, 17);
            var data = new List<byte> { id, 5, (byte)parameters.Length, 0, 0, 0, 0, 1, port };
            data.AddRange(device);
            foreach (var parameter in parameters)
            {
                data.Add(port);
                data.AddRange(BitConverter.GetBytes((ushort)parameter));
            }
            return Frame(RecordType.DataType, data.ToArray());
        }

        /// <summary>
        /// A site record (revision 5 layout): sonde, user and site name as 32-character UTF-16 fields.
        /// </summary>
        public ExoLogWriter Site(byte id, string sondeId, string userId, string siteName)
        {
            var data = new byte[1 + 64 * 3 + 1];
            data[0] = id;
            Encoding.Unicode.GetBytes(sondeId).CopyTo(data, 1);
            Encoding.Unicode.GetBytes(userId).CopyTo(data, 65);
            Encoding.Unicode.GetBytes(siteName).CopyTo(data, 129);
            return Frame(RecordType.Site, data);
        }

        /// <summary>
        /// A data record: seconds since 1970, milliseconds, sample count, fault status and values.
        /// </summary>
        public ExoLogWriter Data(byte id, uint seconds, params float[] values)
        {
            var data = new List<byte> { id };
            data.AddRange(BitConverter.GetBytes(seconds));
            data.AddRange(BitConverter.GetBytes((ushort)0));
            data.AddRange(BitConverter.GetBytes(1u));
            data.AddRange(BitConverter.GetBytes(0u));
            data.AddRange(values.SelectMany(BitConverter.GetBytes));
            return Frame(RecordType.Data, data.ToArray());
        }

        /// <summary>
        /// Flips a bit in the last frame's CRC.
        /// </summary>
        public ExoLogWriter BreakCrc()
        {
            _bytes[_bytes.Count - 1] ^= 0x01;
            return this;
        }

        public string Save(string path)
        {
            File.WriteAllBytes(path, ToArray());
            return path;
        }

        public byte[] ToArray()
        {
            return _bytes.ToArray();
        }

        private ExoLogWriter Frame(RecordType type, byte[] data)
        {
            var frame = new List<byte> { 0xAD, 0xDE, (byte)type };
            frame.AddRange(BitConverter.GetBytes((ushort)data.Length));
            frame.AddRange(data);
            frame.AddRange(new CrcCalculator().Calculate(frame.ToArray()));
            _bytes.AddRange(frame);
            return this;
        }
    }
}
