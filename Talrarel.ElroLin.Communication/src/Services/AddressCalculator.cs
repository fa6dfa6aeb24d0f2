/*
 * Base class for computing the address just past an Intel HEX record's data. The record's hex
 * address string is converted to bytes, reversed and read as a ushort. The subclass-defined data
 * length is then added, and the sum is returned as four uppercase hex digits.
 */
using System.Linq;
using Talrarel.ElroLin.IntelHex;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    internal abstract class AddressCalculator
    {
        protected const int SingleByteAsHexStringLength = 2;
        private readonly HexStringToBytesTransformer _hexStringToBytesTransformer = new HexStringToBytesTransformer();

        protected AddressCalculator()
        {
        }

        protected abstract ushort GetDataLength(string signature, IntelHexRecord record);

        internal string Calculate(string signature, IntelHexRecord record)
        {
            var baseAddress = _hexStringToBytesTransformer.Transform(record.Address).Reverse().ToUshort();
            var dataLength = GetDataLength(signature, record);
            // The ushort sum wraps past FFFF, so 0xFFF0 plus 0x20 gives "0010".
            baseAddress += dataLength;
            return $"{baseAddress:X4}";
        }
    }
}
