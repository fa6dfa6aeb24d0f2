/*
 * Converts a ushort to and from two bytes by reversing the host-order bytes from ByteExtensions,
 * so on little-endian hosts the high byte comes first.
 */
using System;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class UshortTransformer : ITransformer<ushort, byte[]>, ITransformer<byte[], ushort>
    {
        public byte[] Transform(ushort data)
        {
            return data.ToBytes().Reverse().ToArray();
        }

        public ushort Transform(byte[] data)
        {
            // Any length other than exactly two is rejected, unlike ToUshort, which would ignore
            // extra bytes.
            if (data.Length != 2)
            {
                throw new ArgumentException("length (" + data.Length + ") is not 2", "data");
            }

            return data.Reverse().ToUshort();
        }
    }
}
