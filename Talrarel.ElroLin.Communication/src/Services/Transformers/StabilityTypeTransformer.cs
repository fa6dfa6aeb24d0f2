/*
 * Maps a StabilityType value to a single byte and back. Decoding reads only the first byte, and an
 * empty array throws.
 */
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class StabilityTypeTransformer : ITransformer<StabilityType, byte[]>, ITransformer<byte[], StabilityType>
    {
        public byte[] Transform(StabilityType data)
        {
            return new[] {(byte) data};
        }


        public StabilityType Transform(byte[] data)
        {
            return (StabilityType) data[0];
        }
    }
}
