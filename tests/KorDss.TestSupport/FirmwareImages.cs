using System;
using System.Collections.Generic;
using System.Linq;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Firmware files as the lines of Intel HEX files, for the firmware folder.
    /// </summary>
    public static class FirmwareImages
    {
        /// <summary>
        /// An application image for version 2.1.7 as Intel HEX records (address, type and data):
        /// the upper address, the application header (signature, version, then filler), the
        /// product code, code and the application end.
        /// </summary>
        public static readonly string[] Handheld217 =
        {
            "000004" + "0001",
            "101000" + "D0DDDDDD" + "020001000700" + "AAAAAAAAAAAA",
            "102000" + "000F00010001" + "11223344556677889900",
            "103000" + "0102030405060708090A0B0C0D0E0F10",
            "104000" + "1112131415161718191A1B1C" + "D1DDDDDD",
            "000001"
        };

        /// <summary>
        /// The lines of a HEX file of the given records, each with its byte count and checksum added.
        /// </summary>
        public static IEnumerable<string> Lines(IEnumerable<string> records)
        {
            return records.Select(Record);
        }

        private static string Record(string fields)
        {
            var bytes = Enumerable.Range(0, fields.Length / 2).Select(i => Convert.ToByte(fields.Substring(2 * i, 2), 16)).ToList();
            bytes.Insert(0, (byte)(bytes.Count - 3));
            return ":" + string.Concat(bytes.Select(b => b.ToString("X2"))) + ((byte)-bytes.Sum(b => b)).ToString("X2");
        }
    }
}
