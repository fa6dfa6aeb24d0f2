/*
 * Computes an Intel HEX checksum from a record's hex text without the colon or checksum. The bytes
 * are summed as a long, negated in two's complement, and the low byte is formatted as two
 * uppercase hex digits. For example, "00000001" gives bytes 00 00 00 01, a sum of 1, and ~1+1 =
 * -1; the low byte is 0xFF, so the result is "FF".
 */
using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.IntelHex
{
    internal class IntelHexChecksumCalculator
    {
        #region Methods
        internal string Calculate(string record)
        {
            var bytes = GetBytesFromString(record);
            var sum = SumBytes(bytes);
            var twosComplement = CalculateTwosComplement(sum);
            return ConvertToString(twosComplement);
        }

        private static string ConvertToString(long twosComplement)
        {
            return string.Format("{0:X2}", ConvertToByte(twosComplement));
        }

        private static byte ConvertToByte(long twosComplement)
        {
            return (byte)twosComplement;
        }

        private static long CalculateTwosComplement(long longSum)
        {
            return ~longSum + 1;
        }

        private static long SumBytes(byte[] bytes)
        {
            return bytes.Sum(x => (long)x);
        }

        private static byte[] GetBytesFromString(string record)
        {
            return new HexStringToBytesTransformer().Transform(record);
        }
        #endregion Methods
    }
}
