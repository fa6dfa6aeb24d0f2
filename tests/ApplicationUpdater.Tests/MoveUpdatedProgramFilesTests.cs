/*
 * Tests MoveFiles, which moves files staged in a temp directory into a program directory. Each
 * test writes files into both folders under its own temporary root, calls MoveFiles, then checks
 * the returned flag and where each file ended up. xUnit builds a new instance for every test and
 * calls Dispose after it, so no test sees another's files.
 */
using System;
using System.IO;
using Xunit;

namespace Talrarel.KorDss.Utilities.ApplicationUpdater.Tests
{
    /// <summary>
    /// The update job: files staged under the data folder's TempDirectory are moved into the
    /// program folder.
    /// </summary>
    public class MoveUpdatedProgramFilesTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every run gets a fresh root that
        /// cannot collide with another run's folders.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "KorDssUpdater" + Guid.NewGuid().ToString("N"));
        private readonly string _tempDirectory;
        private readonly string _programDirectory;

        public MoveUpdatedProgramFilesTests()
        {
            _tempDirectory = Path.Combine(_root, "TALRAREL", "KorDSS", "TempDirectory");
            _programDirectory = Path.Combine(_root, "Program");
            // Both folders exist before any test runs, so MoveFiles always gets real source and
            // target directories, even when a test stages nothing in one of them.
            Directory.CreateDirectory(_tempDirectory);
            Directory.CreateDirectory(_programDirectory);
        }

        public void Dispose()
        {
            // The recursive delete removes the root, both folders and anything MoveFiles left
            // behind.
            Directory.Delete(_root, true);
        }

        private static void Write(string directory, string relativePath, string content)
        {
            var path = Path.Combine(directory, relativePath);
            // Creating the parent folder lets nested paths such as Languages/de-DE.xml be written.
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        private static string Read(string directory, string relativePath)
        {
            return File.ReadAllText(Path.Combine(directory, relativePath));
        }

        [Fact]
        public void MoveFiles_MovesStagedTreeIntoProgramFolder_ReplacingOlderFilesAndSkippingTheUpdater()
        {
            // The program folder starts with an old exe and the running updater. The staging
            // folder holds a new exe, a nested language file and a newer updater.
            Write(_programDirectory, "KorDSS.exe", "old");
            Write(_programDirectory, "ApplicationUpdater.exe", "running updater");
            Write(_tempDirectory, "KorDSS.exe", "new");
            Write(_tempDirectory, Path.Combine("Languages", "de-DE.xml"), "<Dictionary />");
            Write(_tempDirectory, "ApplicationUpdater.exe", "next updater");

            var moved = new MoveUpdatedProgramFiles().MoveFiles(_tempDirectory, _programDirectory);

            Assert.True(moved);
            Assert.Equal("new", Read(_programDirectory, "KorDSS.exe"));
            Assert.Equal("<Dictionary />", Read(_programDirectory, Path.Combine("Languages", "de-DE.xml")));
            Assert.Equal("running updater", Read(_programDirectory, "ApplicationUpdater.exe"));
            // GetFiles returns full paths, so the expected entry is a combined path.
            // AllDirectories also shows that the moved Languages subfolder left no file behind,
            // and that the staged updater is the only file still in staging.
            Assert.Equal(new[] { Path.Combine(_tempDirectory, "ApplicationUpdater.exe") }, Directory.GetFiles(_tempDirectory, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void MoveFiles_FailedMoveInSubfolder_ReportsFailureAndKeepsTheStagedFile()
        {
            // A folder in the way of the staged file makes its move fail.
            Directory.CreateDirectory(Path.Combine(_programDirectory, "Modules", "Glp.dll"));
            Write(_tempDirectory, Path.Combine("Modules", "Glp.dll"), "new module");
            Write(_tempDirectory, "KorDSS.exe", "new");

            var moved = new MoveUpdatedProgramFiles().MoveFiles(_tempDirectory, _programDirectory);

            // The blocked module makes MoveFiles return false. The top-level KorDSS.exe is still
            // moved, so one failed move does not stop the rest.
            Assert.False(moved);
            Assert.Equal("new module", Read(_tempDirectory, Path.Combine("Modules", "Glp.dll")));
            Assert.Equal("new", Read(_programDirectory, "KorDSS.exe"));
        }
    }
}
