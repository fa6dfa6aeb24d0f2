/*
 * Intel HEX end-of-file record: it fixes record type "01" and stores the other fields unchanged.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class EndOfFileRecord : IntelHexRecord
    {
        #region Constructors
        internal EndOfFileRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "01", data, checkSum)
        { 
        } 
        #endregion Constructors
    }
}
