/*
 * Writes a file description as its size in reversed byte order, followed by the ASCII bytes of the
 * name. No terminator or length field follows, so the name runs to the end of the buffer.
 */
using System;
using System.Text;
using System.Linq;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class FileDescriptionToBytesTransformer : ITransformer<FileDescription, byte[]>
    {
        public byte[] Transform(FileDescription data)
        {
            var buf = new System.Collections.Generic.List<byte>();

            buf.AddRange(BitConverter.GetBytes(data.Size).Reverse().ToArray());
            buf.AddRange(Encoding.ASCII.GetBytes(data.Name));

            return buf.ToArray();
        }

    }
}
