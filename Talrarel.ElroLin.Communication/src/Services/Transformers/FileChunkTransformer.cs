/*
 * Serialises a file chunk as its index, written as four bytes by IntTransformer, followed by the
 * raw data. Parsing mirrors this: the first four bytes become the index and all remaining bytes
 * the data, so an index-only array gives an empty data array.
 */
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class FileChunkTransformer : ITransformer<FileChunk, byte[]>, ITransformer<byte[], FileChunk>
    {
        private IntTransformer _intTransformer = new IntTransformer();

        public byte[] Transform(FileChunk input)
        {
            var returnValue = new System.Collections.Generic.List<byte>();

            returnValue.AddRange(_intTransformer.Transform(input.Index));
            returnValue.AddRange(input.Data);

            return returnValue.ToArray();
        }

        public FileChunk Transform(byte[] input)
        {
            var intBytes = input.Take(4).ToArray();
            var i = _intTransformer.Transform(intBytes);
            return new FileChunk(i, input.Skip(4).ToArray());
        }
    }
}
