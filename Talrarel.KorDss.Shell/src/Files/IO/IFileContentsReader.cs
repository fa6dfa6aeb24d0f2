/*
 * Maps a file path to a Maybe<string>, so callers must handle an absent result.
 */
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Files.IO
{
    public interface IFileContentsReader
    {
        Maybe<string> Read(string filePath);
    }
}
