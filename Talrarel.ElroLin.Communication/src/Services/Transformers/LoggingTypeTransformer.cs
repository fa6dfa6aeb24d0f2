/*
 * Maps a LoggingType to a single byte and back. Decoding reads only the first byte, so extra bytes
 * are ignored and an empty array throws.
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class LoggingTypeTransformer : ITransformer<LoggingType, byte[]>, ITransformer<byte[], LoggingType>
    {
        public byte[] Transform(LoggingType data)
        {
            return new [] { (byte)data };
        }

        public LoggingType Transform(byte[] data)
        {
            return (LoggingType) data[0];
        }
    }
}
