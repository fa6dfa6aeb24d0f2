using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class HighAddressCalculator : AddressCalculator
    {
        /// <summary>
        /// Data is a hex string of two characters per byte. For example, if the signature
        /// "D1DDDDDD" starts at index 8, (8 + 8) / 2 - 1 = 7, the offset of the signature's last
        /// byte.
        /// </summary>
        protected override ushort GetDataLength(string signature, IntelHexRecord record)
        {
            // Calculate the code length by taking the distance from start of record to signature then adding signature length and dividing by two
            const int subtractOne = 1;

            return (ushort)((record.Data.IndexOf(signature) + signature.Length) / 2 - subtractOne);
        }
    }
}
