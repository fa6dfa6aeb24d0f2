using System.Linq;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.IntelHex
{
    /// <summary>
    /// The checksum is the low byte of the two's complement of the byte sum. Example: bytes 02 00
    /// 00 04 sum to 6, and -6 as a byte is FA.
    /// </summary>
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
            // Truncation keeps only the low 8 bits, so a long sum cannot overflow the result.
            return (byte)twosComplement;
        }

        private static long CalculateTwosComplement(long longSum)
        {
            var twosComplement = ~longSum + 1;
            return twosComplement;
        }

        private static long SumBytes(byte[] bytes)
        {
            var sum = bytes.Sum(x => (long)x);
            return sum;
        }

        private static byte[] GetBytesFromString(string record)
        {
            var bytes = new HexStringToBytesTransformer().Transform(record);
            return bytes;
        }
        #endregion Methods
    }
}
