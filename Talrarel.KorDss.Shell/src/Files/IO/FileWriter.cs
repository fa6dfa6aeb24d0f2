/*
 * Writes a string to a file, creating it or truncating an existing one first through File.Create.
 */
using System.IO;

namespace Talrarel.KorDss.Shell.Files.IO
{
    internal class FileWriter : IFileWriter
    {
        public void Write(string filePath, string content)
        {
            using (var streamWriter = new StreamWriter(File.Create(filePath)))
                streamWriter.Write(content);
        }
    }
}
