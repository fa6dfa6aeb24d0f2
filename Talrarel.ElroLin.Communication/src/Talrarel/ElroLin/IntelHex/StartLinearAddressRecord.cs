/*
 * Intel HEX start linear address record: it fixes record type "05" and stores the rest as given.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class StartLinearAddressRecord : IntelHexRecord
    {
        #region Constructors
        internal StartLinearAddressRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "05", data, checkSum)
        { 
        } 
        #endregion Constructors
    }
}
