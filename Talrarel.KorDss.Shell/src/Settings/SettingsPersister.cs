/*
 * Saves and loads KorDssSettings at the path given by a path provider, handing writing to a saver
 * and reading to a parser; the constructor rejects any null dependency.
 */
using System;
using Talrarel.KorDss.Shell.Files.Paths;

namespace Talrarel.KorDss.Shell.Settings
{
	/// <summary>
	/// Knows how to save and load Kordss Settings.
	/// </summary>
	/// <remarks>Using constructor dependency injection.</remarks>
	public class SettingsPersister : ISettingsPersister
	{
		readonly ISettingsFilePathProvider _settingsFilePath;
		readonly ISettingsFileParser<KorDssSettings> _parser;
		readonly IKorDssSettingsFileSaver _saver;

		public SettingsPersister(ISettingsFilePathProvider settingsFilePath, IKorDssSettingsFileSaver saver, ISettingsFileParser<KorDssSettings> parser)
		{
			if (settingsFilePath == null) throw new ArgumentNullException();
			if (saver == null) throw new ArgumentNullException();
			if (parser == null) throw new ArgumentNullException();

			_settingsFilePath = settingsFilePath;
			_saver = saver;
			_parser = parser;
		}

		public void Save(KorDssSettings korDssSettings)
		{
			// The path is asked of the provider on each call rather than stored here.
			_saver.Save(korDssSettings, _settingsFilePath.SettingsFilePath);
		}

		public KorDssSettings Load()
		{
			// With SettingsFileParser as the parser, an empty file yields a new, unset
			// KorDssSettings.
			return _parser.Parse(_settingsFilePath.SettingsFilePath);
		}
	}
}
