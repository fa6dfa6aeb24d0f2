/*
 * Converts an averaging mode to and from one byte by casting its underlying value; decoding reads
 * only the first byte and does not reject undefined values.
 */
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class AveragingModeTransformer : ITransformer<AveragingMode, byte[]>, ITransformer<byte[], AveragingMode>
    {
        public byte[] Transform(AveragingMode data)
        {
            return new[] { (byte) data };
        }

        public AveragingMode Transform(byte[] data)
        {
            return (AveragingMode)data[0];
        }
    }
}
