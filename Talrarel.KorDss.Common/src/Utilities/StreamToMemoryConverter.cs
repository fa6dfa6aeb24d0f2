/*
 * Copies a file stream's contents straight into a MemoryStream's buffer.
 */
using System.IO;

namespace Talrarel.KorDss.Common.Utilities
{
    public class StreamToMemoryConverter
    {
        public static MemoryStream StreamToMemory(FileStream fileStream)
        {
            var memoryStream = new MemoryStream();
            memoryStream.SetLength(fileStream.Length);
            // Filling GetBuffer directly leaves Position at 0, so the result reads from the start.
            // The file is read from its current position and is not closed here.
            fileStream.Read(memoryStream.GetBuffer(), 0, (int)fileStream.Length);
            memoryStream.Flush();

            return memoryStream;
        }
    }
}
