/*
 * Maps a SamplingMode value to a single byte and back. Decoding reads only the first byte, and an
 * empty array throws.
 */
using Talrarel.ElroLin.Communication.Commands;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class SamplingModeTransformer : ITransformer<SamplingMode, byte[]>, ITransformer<byte[], SamplingMode>
    {
        public byte[] Transform(SamplingMode data)
        {
            return new[] { (byte)data };
        }

        public SamplingMode Transform(byte[] data)
        {
            return (SamplingMode)data[0];
        }
    }
}
