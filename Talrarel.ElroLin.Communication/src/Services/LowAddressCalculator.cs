/*
 * Gives the data length as the signature's character offset in the record's hex text, halved:
 * offset 10 gives 5.
 */
using Talrarel.ElroLin.IntelHex;
using System;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class LowAddressCalculator : AddressCalculator
    {
        protected override ushort GetDataLength(string signature, IntelHexRecord record)
        {
            return (ushort)(record.Data.IndexOf(signature) / 2);
        }
    }
}
