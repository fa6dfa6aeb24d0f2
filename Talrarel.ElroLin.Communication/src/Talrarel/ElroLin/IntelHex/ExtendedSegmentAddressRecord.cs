/*
 * Intel HEX extended segment address record: it fixes record type "02" and stores the other fields
 * as given.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class ExtendedSegmentAddressRecord : IntelHexRecord
    {
        #region Constructors
        internal ExtendedSegmentAddressRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "02", data, checkSum)
        { 
        } 
        #endregion Constructors
    }
}
