/*
 * Wraps the raw CRC bytes taken from a frame, kept as given.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services
{
    public class Crc
    {
        public Crc(IEnumerable<byte> bytes)
        {
            Value = bytes;
        }

        public IEnumerable<byte> Value { get; set; }
    }
}
