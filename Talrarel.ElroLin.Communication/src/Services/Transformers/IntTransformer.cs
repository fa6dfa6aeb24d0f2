/*
 * Converts an int to and from bytes, reversing the byte order relative to the ToBytes and ToInt
 * helpers in both directions.
 */
using System;
using System.Linq;
namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class IntTransformer : ITransformer<byte[], int>, ITransformer<int, byte[]>
    {
        public int Transform(byte[] data)
        {
            return data.Reverse().ToInt();
        }

        public byte[] Transform(int data)
        {
            return data.ToBytes().Reverse().ToArray();
        }
    }
}
