/*
 * Intel HEX extended linear address record: it fixes record type "04" and stores the other fields
 * as given.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class ExtendedLinearAddressRecord : IntelHexRecord
    {
        #region Constructors
        internal ExtendedLinearAddressRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "04", data, checkSum)
        { 
        } 
        #endregion Constructors
    }
}
