/*
 * Writes a memory stream's whole contents to a file, creating or overwriting it.
 */
using System;
using System.IO;

namespace Talrarel.KorDss.Common.Services
{
    public class MemoryStreamToFileExporter
    {
        public void Export(string path, MemoryStream stream)
        {
            if(stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            using(var fileStream = File.Create(path))
            {
                // WriteTo writes the entire buffer, ignoring Position.
                stream.WriteTo(fileStream);
            }            
        }
    }
}
