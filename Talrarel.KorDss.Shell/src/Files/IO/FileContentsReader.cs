/*
 * Reads a whole file as text, returning an empty Maybe when the file does not exist or reading
 * throws.
 */
using System.IO;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Files.IO
{
    public class FileContentsReader : IFileContentsReader
    {
        public Maybe<string> Read(string filePath)
        {
            if (!File.Exists(filePath)) return new Maybe<string>();

            try
            {
                using (var streamReader = new StreamReader(filePath))
                    return new Maybe<string>(streamReader.ReadToEnd());
            }
            catch
            {
                // Any exception, such as a sharing or access failure, gives the same empty result
                // as a missing file.
                return new Maybe<string>();
            }
        }
    }
}
