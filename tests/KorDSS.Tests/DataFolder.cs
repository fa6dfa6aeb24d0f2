using System;
using System.IO;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// Points the program's data folder (CommonConst, read by PathProvider) at an empty temporary
    /// folder for one test, and removes it afterwards.
    /// </summary>
    public sealed class DataFolder : IDisposable
    {
        public DataFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "KorDSS.Tests", Guid.NewGuid().ToString("N"));
            CommonConst.DataDirectoryPath = Path;
            CommonConst.UserLanguageDirectoryPath = System.IO.Path.Combine(Path, CommonConst.LanguagesDirectoryName);
            CommonConst.FirmwareDirectoryPath = System.IO.Path.Combine(Path, "DeviceFirmwareFiles");
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }
}
