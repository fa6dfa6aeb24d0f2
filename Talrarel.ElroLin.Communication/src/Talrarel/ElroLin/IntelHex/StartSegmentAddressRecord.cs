/*
 * Intel HEX start segment address record: it fixes record type "03" and stores the rest as given.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal class StartSegmentAddressRecord : IntelHexRecord
    {
        #region Constructors
        internal StartSegmentAddressRecord(string byteCount, string address, string data, string checkSum)
            : base(byteCount, address, "03", data, checkSum)
        { 
        } 
        #endregion Constructors
    }
}
