/*
 * Extracts every file entry of a zip archive into a folder, keeping each entry's relative path.
 * Folder entries are not written themselves; their folders are created as the files inside them
 * need them. A file already at a target path is overwritten by File.Create.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    internal class FileUnzipper : IFileUnzipper
    {
        public void Extract(string sourceZipFilePath, string unzipDirectory)
        {
            ExtractZipFile(sourceZipFilePath, "", unzipDirectory);
        }

        private void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zf = null;

            try
            {
                FileStream fs = File.OpenRead(archiveFilenameIn);
                zf = new ZipFile(fs);
                // Extract passes an empty password, so no password is set here.
                if (!String.IsNullOrEmpty(password))
                    zf.Password = password; // optional and can be null
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                        continue;
                    var entryFileName = zipEntry.Name;
                    var buffer = new byte[4096];
                    var zipStream = zf.GetInputStream(zipEntry);

                    var fullZipToPath = Path.GetFullPath(Path.Combine(outFolder, entryFileName));
                    var rootPath = Path.GetFullPath(outFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!fullZipToPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                        continue;
                    var directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (!String.IsNullOrEmpty(directoryName))
                        Directory.CreateDirectory(directoryName);

                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    // Setting IsStreamOwner makes Close also close the FileStream opened above.
                    zf.IsStreamOwner = true;                     
                    zf.Close();                                  
                }
            }
        }
    }
}
