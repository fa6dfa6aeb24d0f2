/*
 * Encodes true as the single byte 1 and false as 0. Decoding reads the first byte and treats only
 * exactly 1 as true, so 2 gives false.
 */
using System;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BoolTransformer : ITransformer<bool, Byte[]>,
                                     ITransformer<Byte[], bool>
    {
        public Byte[] Transform(bool data)
        {
            return new[]
            {
                (Byte)(data ? 1 : 0)
            };
        }

        public bool Transform(Byte[] data)
        {
            return (data[0] == 1);
        }

    }
}
