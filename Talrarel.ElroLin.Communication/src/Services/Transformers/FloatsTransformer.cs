/*
 * Converts float arrays to and from bytes, four bytes per value, reversing each group's byte
 * order. Decoding rejects null input and any length that is not a multiple of four. For example, 8
 * bytes give two floats, read from offsets 0 and 4.
 */
using System;
using System.Linq;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class FloatsTransformer : ITransformer<byte[], float[]>, ITransformer<float[], byte[]>
    {
        public float[] Transform(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentException("data is null", "data");
            }
            if (data.Length % 4 != 0)
            {
                throw new ArgumentException("data length is not a multiple of 4", "data");
            }

            return Enumerable.Range(0, data.Length).Where(x => x % 4 == 0).Select(i => data.Skip(i).Take(4).Reverse().ToFloat()).ToArray();
        }

        public byte[] Transform(float[] data)
        {
            var list = data.Select(x => x.ToBytes().Reverse()).SelectMany(x => x);
            return list.ToArray();
        }
    }
}
