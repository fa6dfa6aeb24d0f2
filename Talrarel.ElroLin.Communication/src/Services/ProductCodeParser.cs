/*
 * Finds the first record whose data holds the signature and turns the 12 hex characters right
 * after it into a ProductCode.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.IntelHex;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProductCodeParser
    {
        private readonly HexStringToBytesTransformer _hexStringToBytesTransformer = new HexStringToBytesTransformer();
        private readonly BytesToProductCodeTransformer _bytesToProductCodeTransformer = new BytesToProductCodeTransformer();

        internal ProductCode Parse(string signature, List<IntelHexRecord> records)
        {
            const int productCodeLength = 12;

            // Throws InvalidOperationException if no record holds the signature.
            var record = records.Where(x => x.Data.Contains(signature)).First();
            var indexOfSignature = record.Data.IndexOf(signature);
            var productCodeStartIndex = indexOfSignature + signature.Length;
            // Substring throws ArgumentOutOfRangeException when fewer than 12 characters follow
            // the signature in that record.
            var productCodeRawData = record.Data.Substring(productCodeStartIndex, productCodeLength);
            var productCodeData = _hexStringToBytesTransformer.Transform(productCodeRawData);

            return _bytesToProductCodeTransformer.Transform(productCodeData);
        }
    }
}
