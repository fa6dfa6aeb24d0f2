/*
 * Parses an ASCII entry of the form name, created, modified, type. If the fourth field is
 * <directory> (in any case), only the name is kept. Otherwise it holds a size such as "1024
 * bytes", which is parsed as an integer. Fewer than four fields throw.
 */
using System;
using System.Text;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services.Transformers
{
    internal class BytesToOrcaFileInfoTransformer : ITransformer<Byte[], IFileInfo>
    {
        public IFileInfo Transform(byte[] data)
        {
            var chunks = Encoding.ASCII.GetString(data, 0, data.Length).Split(',');
            var name = chunks[0].Trim();
            var type = chunks[3].Trim();
            if (type.ToLower() == "<directory>")
            {
                return new DataStructures.DirectoryInfo(name);
            }
            var createdDateTime = chunks[1].Trim();
            var modifiedDateTime = chunks[2].Trim();
            return new FileInfo(name, createdDateTime, modifiedDateTime, Int32.Parse(type.Replace("bytes", "").Trim()));
        }
    }
}
