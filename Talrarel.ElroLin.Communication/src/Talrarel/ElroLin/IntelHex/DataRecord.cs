/*
 * Intel HEX data record: it fixes record type "00" and stores the other fields unchanged.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class DataRecord : IntelHexRecord
    {
        #region Constructors
        internal DataRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "00", data, checkSum)
        { 
        }
        #endregion Constructors
    }
}
