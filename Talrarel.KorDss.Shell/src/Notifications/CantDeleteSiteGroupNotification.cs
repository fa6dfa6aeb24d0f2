/*
 * Builds an OK-only notice that a site group cannot be deleted, listing the configuration names
 * that still use it beneath a translated heading.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class CantDeleteSiteGroupNotification : IOkNotification
	{
		private readonly IInstrumentConfigTranslations _translations;

		public string Title { get { return _translations.CantDelete; } }

		public string Message { get; private set; }

		public CantDeleteSiteGroupNotification(System.Collections.Generic.List<string> names, IInstrumentConfigTranslations translations)
		{
			_translations = translations;
			SetMessage(names);
		}

		private void SetMessage(System.Collections.Generic.IEnumerable<string> names)
		{
			// The two-argument MessageWithList leaves the closing text empty, so the message ends
			// right after the blank line that follows the list.
			Message = new MessageWithList(GetBeginning(), names).ToString();
		}

		private string GetBeginning()
		{
			return _translations.SiteGroupIsUsedByTheseConfigurations;
		}
	}
}
