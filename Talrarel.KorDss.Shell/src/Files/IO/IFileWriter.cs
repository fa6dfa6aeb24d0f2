/*
 * Writes string content to the file at the given path.
 */
namespace Talrarel.KorDss.Shell.Files.IO
{
    public interface IFileWriter
    {
        void Write(string filePath, string content);
    }
}
