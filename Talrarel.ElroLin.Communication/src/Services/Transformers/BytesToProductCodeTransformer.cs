/*
 * Reads board, slot and part as three consecutive two-byte values from the first six bytes, in the
 * order they arrive, without reversing them.
 */
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToProductCodeTransformer : ITransformer<byte[], ProductCode>
    {
        public ProductCode Transform(byte[] input)
        {
            var board = input.Take(2).ToUshort();
            var slot = input.Skip(2).Take(2).ToUshort();
            var part = input.Skip(4).Take(2).ToUshort();
            return new ProductCode(board, slot, part);

        }

    }
}
