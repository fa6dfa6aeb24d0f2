/*
 * Encodes a LogFileType as a four-byte array with the enum value in the last byte and zeros
 * elsewhere. Decoding reads only index 3 and ignores the first three bytes.
 */
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    public class LogFileTypeTransformer : ITransformer<LogFileType, byte[]>, ITransformer<byte[], LogFileType>
    {
        public byte[] Transform(LogFileType data)
        {
            var returnVal = new byte[4];
            returnVal[3] = (byte) data;
            return returnVal;
        }

        public LogFileType Transform(byte[] data)
        {
            return (LogFileType) data[3];
        }
    }
}
