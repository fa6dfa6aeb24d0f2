/*
 * Supplies an OK-only notice that settings could not be saved, reading its title and message from
 * the shell translations on every access.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class SaveSettingsFailNotification : IOkNotification
	{

		private readonly IShellTranslations _translations;

		public string Title { get { return _translations.Error_Duplicate; } }
		public string Message { get { return _translations.CouldntSaveSettings; } }

		public SaveSettingsFailNotification(IShellTranslations translations)
		{
			_translations = translations;
		}
	}
}
