using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Records;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// Makes an EXO binary log: one CT sensor logging temperature and conductivity at a site,
    /// one reading a minute, each frame (sync 0xDEAD, type, length, data) closed by the CRC.
    /// </summary>
    internal static class ExoLog
    {
        public const string CtSerial = "15C301001";

        /// <summary>
        /// Seconds since 1970 of the first reading.
        /// </summary>
        public const uint Start = 1700000000;

        public static byte[] Make(string siteName, uint start, params float[] temperatures)
        {
            return Session(1, siteName, start, temperatures);
        }

        /// <summary>
        /// The frames of one session, its records carrying the given id; with no site name, no site
        /// frame.
        /// </summary>
        public static byte[] Session(byte id, string siteName, uint start, params float[] temperatures)
        {
            var bytes = new List<byte>();
            var device = new byte[38];
            var type = (int)ProbeType.CT_Exo;
            BitConverter.GetBytes((ushort)(type / 1000000)).CopyTo(device, 0);
            BitConverter.GetBytes((ushort)(type / 10000 % 100)).CopyTo(device, 2);
            BitConverter.GetBytes((ushort)(type / 100 % 100)).CopyTo(device, 4);
            device[6] = (byte)(type % 100);
            Encoding.ASCII.GetBytes(CtSerial).CopyTo(device, 17);
            var dataType = new List<byte> { id, 5, 2, 0, 0, 0, 0, 1, 1 };
            dataType.AddRange(device);
            foreach (var parameter in new[] { ParamCode.Temp_C, ParamCode.Cond_us_cm })
            {
                dataType.Add(1);
                dataType.AddRange(BitConverter.GetBytes((ushort)parameter));
            }
            Frame(bytes, RecordType.DataType, dataType);

            if (siteName != null)
            {
                var site = new byte[1 + 64 * 3 + 1];
                site[0] = id;
                Encoding.Unicode.GetBytes("15S200456").CopyTo(site, 1);
                Encoding.Unicode.GetBytes("Ann").CopyTo(site, 65);
                Encoding.Unicode.GetBytes(siteName).CopyTo(site, 129);
                Frame(bytes, RecordType.Site, site);
            }

            for (var i = 0; i < temperatures.Length; i++)
            {
                var data = new List<byte> { id };
                data.AddRange(BitConverter.GetBytes(start + 60 * (uint)i));
                data.AddRange(BitConverter.GetBytes((ushort)0));
                data.AddRange(BitConverter.GetBytes(1u));
                data.AddRange(BitConverter.GetBytes(0u));
                data.AddRange(BitConverter.GetBytes(temperatures[i]));
                data.AddRange(BitConverter.GetBytes(350f));
                Frame(bytes, RecordType.Data, data);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// The time of the reading taken that many minutes after start.
        /// </summary>
        public static DateTime At(uint start, int minutes)
        {
            return new DateTime(1970, 1, 1).AddSeconds(start + 60 * minutes);
        }

        private static void Frame(List<byte> bytes, RecordType type, IEnumerable<byte> data)
        {
            var body = data.ToArray();
            var frame = new List<byte> { 0xAD, 0xDE, (byte)type };
            frame.AddRange(BitConverter.GetBytes((ushort)body.Length));
            frame.AddRange(body);
            frame.AddRange(new CrcCalculator().Calculate(frame.ToArray()));
            bytes.AddRange(frame);
        }
    }
}
