/*
 * Sets up a temporary language folder with a German file, a backup of it, and a French file whose
 * entry has no Value. The tests read it with LanguageFilesReader, fill missing keys through
 * TranslationBuilder, and write the result back with LanguageFilesWriter. Read builds a new reader
 * on every call, so each read comes straight from the files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Talrarel.Localization.Tests
{
    /// <summary>
    /// The startup job: language files are read, missing keys are filled from the defaults and the
    /// changed languages are written back.
    /// </summary>
    public class LanguageFilesTests : IDisposable
    {
        /// <summary>
        /// A backup name that the reader must skip and the writer must leave as it is.
        /// </summary>
        private const string BackupFileName = "de-DE.1700000000.xml.backup";
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "KorDssLanguages" + Guid.NewGuid().ToString("N"));

        public LanguageFilesTests()
        {
            Directory.CreateDirectory(_directory);
            // "Gone" is missing from every default list, so it disappears from the written file.
            File.WriteAllText(Path.Combine(_directory, "de-DE.xml"), "<Dictionary><Translation Key=\"Save\" Value=\"Speichern\" /><Translation Key=\"Gone\" Value=\"Weg\" /></Dictionary>");
            File.WriteAllText(Path.Combine(_directory, BackupFileName), "<Dictionary />");
            // The entry has no Value, which makes the file unreadable, so the reader leaves this
            // language out.
            File.WriteAllText(Path.Combine(_directory, "fr-FR.xml"), "<Dictionary><Translation Key=\"Save\" /></Dictionary>");
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        private IList<Language> Read()
        {
            return new LanguageFilesReader(new XmlLanguageFileReaderFactory()).Read(_directory);
        }

        [Fact]
        public void Read_TakesTheLanguageNameFromTheFile_AndSkipsBackupsAndUnreadableFiles()
        {
            var language = Assert.Single(Read());

            Assert.Equal("de-DE", language.Name);
            Assert.Equal("Speichern", language.Dictionary["Save"]);
        }

        [Fact]
        public void MissingKeys_AreFilledFromTheDefaults_AndWrittenBackBesideTheBackup()
        {
            var builder = new TranslationBuilder();
            // Defaults come from two sources: the DefaultTranslation attribute on
            // SampleTranslations and a literal list holding "Open".
            var defaults = new[] { builder.BuildDefaults<SampleTranslations>(), new[] { new Translation("Open", "Open") } };

            // Only the German language is read, so exactly one result comes back, marked as
            // changed.
            var result = Assert.Single(builder.UpdateTranslations(defaults, Read()));
            Assert.True(result.Updated);
            new LanguageFilesWriter(new XmlLanguageFileWriterFactory()).Write(_directory, new[] { result.Language });

            var written = Assert.Single(Read()).Dictionary;
            // The existing translation is kept, the missing key takes its default text, and the
            // key without a default is dropped.
            Assert.Equal(new Dictionary<string, string> { { "Save", "Speichern" }, { "Open", "Open" } }, written);
            // Writing leaves the backup file unchanged.
            Assert.Equal("<Dictionary />", File.ReadAllText(Path.Combine(_directory, BackupFileName)));
        }
    }
}
