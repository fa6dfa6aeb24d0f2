/*
 * Maps a RadixType value to one byte and back. Decoding reads only the first byte, and an empty
 * array throws.
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class RadixTypeTransformer : ITransformer<RadixType, byte[]>, ITransformer<byte[], RadixType>
    {
        public byte[] Transform(RadixType data)
        {
            return new[] { (byte)data };
        }

        public RadixType Transform(byte[] data)
        {
            return (RadixType)data[0];
        }
    }
}
