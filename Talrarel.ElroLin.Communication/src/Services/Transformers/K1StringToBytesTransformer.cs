/*
 * Converts the first eight hexadecimal characters of a string into four bytes in text order, so
 * "0A1B2C3D" becomes 0x0A, 0x1B, 0x2C, 0x3D.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class K1StringToBytesTransformer : ITransformer<string, byte[]>
    {
        public byte[] Transform(string data)
        {
            // Characters past the eighth are ignored. A shorter string makes Substring throw, and
            // a non-hex pair makes byte.Parse throw.
            var bytes = new List<byte>
            {
                byte.Parse(data.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.Substring(6, 2), NumberStyles.HexNumber)
            };
            return bytes.ToArray();
        }
    }
}
