/*
 * Supplies an OK-only error notice for a rejected import file; its title and message are both read
 * from the shell translations on every access.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class CantImportSelectedFileNotification : IOkNotification
	{
		private readonly IShellTranslations _translations;

		public string Title { get { return _translations.ErrorImportingFile; } }

		public string Message
		{
			get
			{
				return _translations.FileExtensionMustBeGxmlOrCxml;
			}
		}

		public CantImportSelectedFileNotification(IShellTranslations translations)
		{
			_translations = translations;
		}
	}
}
