using System;
using System.IO;
using Talrarel.KorDss.Domain.Services;

namespace KorDss.TestSupport
{
    /// <summary>
    /// Points the program's data folder (CommonConst, read by PathProvider) and, under Mono, the
    /// user's local application data folder (XDG_DATA_HOME, where the settings live) at an empty
    /// temporary folder for one test, and removes it afterwards.
    /// </summary>
    public sealed class DataFolder : IDisposable
    {
        private readonly string _userDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public DataFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "KorDSS.Tests", Guid.NewGuid().ToString("N"));
            CommonConst.DataDirectoryPath = Path;
            CommonConst.UserLanguageDirectoryPath = System.IO.Path.Combine(Path, CommonConst.LanguagesDirectoryName);
            CommonConst.FirmwareDirectoryPath = System.IO.Path.Combine(Path, "DeviceFirmwareFiles");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Path.Combine(Path, "User"));
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _userDataHome);
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }
}
