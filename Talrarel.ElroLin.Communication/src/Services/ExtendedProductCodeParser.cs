/*
 * Reads a product code from the record that directly follows the record the selector picks for the
 * section start signature. The first 12 hex characters of that record's data are turned into
 * bytes, and the bytes are then turned into a ProductCode.
 */
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.IntelHex;
using System.Collections.Generic;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ExtendedProductCodeParser
    {
        internal ProductCode Parse(string sectionStartSignature, List<IntelHexRecord> records)
        {
            IntelHexRecord record = _recordSelector.Select(sectionStartSignature, records);
            // If the signature record is the last in the list, the index passes the end and the
            // list throws ArgumentOutOfRangeException.
            IntelHexRecord productCodeRecord = records[records.IndexOf(record) + 1];
            byte[] productCodeBytes = _hexStringToBytesTransformer.Transform(productCodeRecord.Data.Substring(0, 12));
            return _bytesToProductCodeTransformer.Transform(productCodeBytes);
        }

        private readonly RecordSelector _recordSelector = new RecordSelector();
        private readonly HexStringToBytesTransformer _hexStringToBytesTransformer = new HexStringToBytesTransformer();
        private readonly BytesToProductCodeTransformer _bytesToProductCodeTransformer = new BytesToProductCodeTransformer();
    }
}
