/*
 * Saves settings in two steps: the injected serializer turns them into text, and the injected file
 * writer writes that text to the given path. Both dependencies and both arguments are checked for
 * null first, so a bad call fails before anything is serialized or written.
 */
using System;
using Talrarel.KorDss.Shell.Files.IO;

namespace Talrarel.KorDss.Shell.Settings
{
    public class KorDssSettingsFileSaver : IKorDssSettingsFileSaver
    {
        private readonly ISettingsSerializer<KorDssSettings> _settingsSerializer;
        private readonly IFileWriter _fileWriter;

        public KorDssSettingsFileSaver(ISettingsSerializer<KorDssSettings> settingsSerializer, IFileWriter fileWriter)
        {
            if (settingsSerializer == null)
            {
                throw new ArgumentNullException("settingsSerializer");
            }

            if (fileWriter == null)
            {
                throw new ArgumentNullException("fileWriter");
            }

            _settingsSerializer = settingsSerializer;
            _fileWriter = fileWriter;
        }

        public void Save(KorDssSettings korDssSettings, string settingsFileLocation)
        {
            if (korDssSettings == null)
            {
                throw new ArgumentNullException("korDssSettings");
            }

            if (settingsFileLocation == null)
            {
                throw new ArgumentNullException("settingsFileLocation");
            }

            string settingsString = _settingsSerializer.Serialize(korDssSettings);

            // The catch rethrows the same exception unchanged, so write failures reach the caller
            // with their original stack trace.
            try
            {
                _fileWriter.Write(settingsFileLocation, settingsString);
            }
            catch
            {
                throw;
            }
        }
    }
}
