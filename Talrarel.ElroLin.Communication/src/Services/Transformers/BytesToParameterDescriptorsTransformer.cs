/*
 * Cuts the data into three-byte records: the first byte is kept as is, and the next two are
 * reversed into a ushort parameter code. A trailing partial record is dropped, so 7 bytes yield
 * records at offsets 0 and 3.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToParameterDescriptorsTransformer : ITransformer<byte[], List<ParameterDescriptor>>
    {
        public List<ParameterDescriptor> Transform(byte[] data)
        {
            return Enumerable.Range(0, data.Length).Where(
                i => (i % 3 == 0) &&
                     (i + 3 <= data.Length)).Select(i => new ParameterDescriptor(
                                                             data[i],
                                                             (ParamCode)data.Skip(i + 1).Take(2).Reverse().ToUshort())).ToList();
        }
    }
}
