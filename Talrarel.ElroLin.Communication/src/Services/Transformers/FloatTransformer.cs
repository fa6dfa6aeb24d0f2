/*
 * Converts one float to and from bytes, reversing the byte order relative to the ToBytes and
 * ToFloat helpers in both directions.
 */
using System;
using System.Linq;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class FloatTransformer : ITransformer<float, byte[]>, ITransformer<byte[], float>
    {
        public byte[] Transform(float data)
        {
            return data.ToBytes().Reverse().ToArray();
        }

        public float Transform(byte[] data)
        {
            return data.Reverse().ToFloat();
        }
    }
}
