/*
 * Checks the progress that the multi-file import factory reports, using an English language with
 * no translations so the default texts appear. Midway through, the overall percentage adds the
 * finished files to the current file's share. At the last file the progress is complete at 100.
 * When files fail, the message lists them.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.Localization;
using Xunit;

namespace Talrarel.KorDss.Domain.Tests
{
    /// <summary>
    /// The progress an import of several files reports, with the shell's default texts.
    /// </summary>
    public class ImportProgressTests
    {
        private readonly MultipleFileImportProgressFactory _factory = new MultipleFileImportProgressFactory(
            new ShellTranslations(new LocalizationService(new List<Language> { new Language("en-US", new Dictionary<string, string>()) })));

        [Fact]
        public void MidImport_CountsFinishedFilesAndTheCurrentFilesShare()
        {
            // File 3 of 4 at 60 %: two finished files make 50, and 60 % of the third file's
            // quarter adds 15, giving 65.
            var progress = _factory.Create(new MultipleFileProgress(3, 4, new Percentage(60)));

            Assert.Equal(65, progress.Progress.Value);
            Assert.False(progress.IsComplete);
            Assert.Equal("Importing File 3 / 4" + Environment.NewLine + "Please wait...", progress.Message);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(6)]
        public void LastFileDone_IsCompleteAtOneHundred(int fileCount)
        {
            // One file and six files both reach exactly 100 once the last file is at
            // Percentage.Max.
            var progress = _factory.Create(new MultipleFileProgress(fileCount, fileCount, Percentage.Max));

            Assert.Equal(100, progress.Progress.Value);
            Assert.True(progress.IsComplete);
            Assert.Equal("All files were imported successfully", progress.Message);
        }

        [Fact]
        public void CompleteWithFailures_ListsTheFailedFiles()
        {
            // The failed names follow a header line, one name per line, and replace the success
            // message.
            var progress = _factory.Create(new MultipleFileProgress(2, 2, Percentage.Max), new[] { "a.xml", "b.xml" });

            Assert.Equal(string.Join(Environment.NewLine, "The following files could not be imported:", "a.xml", "b.xml"), progress.Message);
        }
    }
}
