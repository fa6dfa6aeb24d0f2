/*
 * Base for all Intel HEX record types. It holds the five fields as the hex strings it was built
 * from, with no parsing or validation, and exposes them read-only; subclasses only fix the record
 * type.
 */
namespace Talrarel.ElroLin.IntelHex
{
    internal abstract class IntelHexRecord
    {
        #region Fields
        private string _byteCount;
        private string _address;
        private string _recordType;
        private string _data;
        private string _checkSum; 
        #endregion Fields

        #region Constructors
        internal IntelHexRecord(string byteCount, string address, string recordType, string data, string checkSum)
        {
            _byteCount = byteCount;
            _address = address;
            _recordType = recordType;
            _data = data;
            _checkSum = checkSum;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Rebuilds the record line by putting a colon in front of the fields. For example, byte
        /// count "00", address "0000", type "01", no data and checksum "FF" give ":00000001FF".
        /// </summary>
        public override string ToString()
        {
            return ":" + _byteCount + _address + _recordType + _data + _checkSum;
        }
        #endregion Methods

        #region Properties
        public string ByteCount
        {
            get { return _byteCount; }
        }

        public string Address
        {
            get { return _address; }
        }

        public string RecordType
        {
            get { return _recordType; }
        }

        public string Data
        {
            get { return _data; }
        }

        public string CheckSum
        {
            get { return _checkSum; }
        }
        #endregion Properties
    }
}
