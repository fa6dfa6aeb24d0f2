/*
 * Makes sure the data directory exists when Initialize is called, creating it and any missing
 * parents. An existing directory is left untouched.
 */
using System.IO;

namespace Talrarel.KorDss.Shell.Utility
{
    public class DirectoryInitializer
    {
        private readonly string _dataDirectory;

        public DirectoryInitializer(string dataDirectory)
        {
            _dataDirectory = dataDirectory;
        }

        public void Initialize()
        {
            if (!Directory.Exists(_dataDirectory))
                Directory.CreateDirectory(_dataDirectory);
        }
    }
}
