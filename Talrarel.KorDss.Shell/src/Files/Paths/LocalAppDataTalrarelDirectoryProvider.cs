/*
 * Builds the path of a TALRAREL folder under the current user's local application data folder,
 * without creating it.
 */
using System;
using System.IO;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public class LocalAppDataTalrarelDirectoryProvider : ILocalAppDataTalrarelDirectoryProvider
    {      
        public string AppDataTalrarelDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TALRAREL");        
    }
}
