/*
 * Packs four coefficient strings into a sixteen-byte array.
 */
using System.Collections.Generic;
using System.Globalization;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class RawCoefficientsToBytesTransformer : ITransformer<RawCoefficients, byte[]>
    {
        public byte[] Transform(RawCoefficients data)
        {
            // The order is KFixed, K2, K3, K4, and each contributes four bytes from its first
            // eight hex characters in text order. For example, KFixed "01020304" fills bytes 0 to
            // 3 with 01 02 03 04, and K4 fills bytes 12 to 15. Characters past the eighth are
            // ignored. A shorter or non-hex string makes Substring or byte.Parse throw, and no
            // partial array is returned.
            var bytes = new List<byte>
            {
                byte.Parse(data.KFixed.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.KFixed.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.KFixed.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.KFixed.Substring(6, 2), NumberStyles.HexNumber),
                byte.Parse(data.K2.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.K2.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.K2.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.K2.Substring(6, 2), NumberStyles.HexNumber),
                byte.Parse(data.K3.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.K3.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.K3.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.K3.Substring(6, 2), NumberStyles.HexNumber),
                byte.Parse(data.K4.Substring(0, 2), NumberStyles.HexNumber),
                byte.Parse(data.K4.Substring(2, 2), NumberStyles.HexNumber),
                byte.Parse(data.K4.Substring(4, 2), NumberStyles.HexNumber),
                byte.Parse(data.K4.Substring(6, 2), NumberStyles.HexNumber)
            };
            return bytes.ToArray();
        }
    }
}
