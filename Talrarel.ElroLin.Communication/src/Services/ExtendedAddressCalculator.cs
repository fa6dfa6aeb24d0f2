/*
 * Builds a full address by placing an extended-address record's data in front of the address that
 * the wrapped low or high calculator derives from another record.
 */
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ExtendedAddressCalculator<TAddressCalculator> where TAddressCalculator : AddressCalculator, new()
    {
        private TAddressCalculator _addressCalculator = new TAddressCalculator();

        public string Calculate(string signature, IntelHexRecord extendedLowAddressRecord, IntelHexRecord lowAddressRecord)
        {
            // For example, extended data "0001" followed by a calculated "2000" gives "00012000".
            return extendedLowAddressRecord.Data + _addressCalculator.Calculate(signature, lowAddressRecord);
        }
    }
}
