/*
 * Opens, deletes, saves and lists files by name within a HandheldDirectory. OpenFile returns a
 * MemoryStream and takes a CancellationToken. TryDeleteFile reports its outcome as a bool.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Services
{
    public interface IHandheldFileSystemService {
        MemoryStream OpenFile(string name, HandheldDirectory directory, CancellationToken cancelationToken);
        bool TryDeleteFile(string name, HandheldDirectory directory);
        void SaveFile(string name, byte[] contents, HandheldDirectory directory);
        List<string> GetFileNames(HandheldDirectory directory);
    }
}
