/*
 * Maps a PhBufferType value to a single byte and back. Decoding reads only the first byte, and an
 * empty array throws.
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class PhBufferTypeTransformer : ITransformer<PhBufferType, byte[]>, ITransformer<byte[], PhBufferType>
    {
        public byte[] Transform(PhBufferType data)
        {
            return new[] { (byte)data };
        }

        public PhBufferType Transform(byte[] data)
        {
            return (PhBufferType)data[0];
        }
    }
}
