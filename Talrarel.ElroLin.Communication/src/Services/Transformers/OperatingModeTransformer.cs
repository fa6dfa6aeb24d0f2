/*
 * Encodes an OperatingMode as the bytes ToBytes gives for its uint value, in reversed order.
 * Decoding reverses the incoming bytes back before ToUint, so the two directions mirror each
 * other.
 */
using System.Linq;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    class OperatingModeTransformer : ITransformer<OperatingMode, byte[]>, ITransformer<byte[], OperatingMode>
    {
        public byte[] Transform(OperatingMode data)
        {
            return ((uint)data).ToBytes().Reverse().ToArray();
        }

        public OperatingMode Transform(byte[] data)
        {
            return (OperatingMode) ByteExtensions.ToUint(data.Reverse());
        }
    }
}
