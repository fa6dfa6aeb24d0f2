/*
 * Reads the leading byte as a count and decodes the rest as floats, reversing each four-byte
 * group. The remainder must be a multiple of four, or decoding throws.
 */
using System;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToExtendedParameterValueListTransformer : ITransformer<Byte[], ExtendedParameterValueList>
    {
        public ExtendedParameterValueList Transform(byte[] input)
        {
            var count = input.First();
            var values = new FloatsTransformer().Transform(input.Skip(1).ToArray());
            return new ExtendedParameterValueList(count, values);
        }
    }
}
