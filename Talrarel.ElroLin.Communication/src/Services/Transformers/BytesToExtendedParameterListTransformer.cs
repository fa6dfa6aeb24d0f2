/*
 * Splits the data into its first byte, passed as-is to the list constructor, and the remaining
 * bytes, decoded into parameter descriptors three bytes at a time. An empty array throws from
 * First.
 */
using System;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToExtendedParameterListTransformer : ITransformer<Byte[], ExtendedParameterList>
    {
        public ExtendedParameterList Transform(Byte[] data)
        {
            var returnData = new ExtendedParameterList(
                data.First(),
                new BytesToParameterDescriptorsTransformer().Transform(data.Skip(1).ToArray()));
            return returnData;
        }
    }
}
