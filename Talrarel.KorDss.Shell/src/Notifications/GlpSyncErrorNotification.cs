/*
 * Supplies a fixed OK-only notice that some GLP records failed to download, taking both strings
 * from the GLP translations each time they are read.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class GlpSyncErrorNotification : IOkNotification
	{
		private readonly IGlpTranslations _translations;

		public GlpSyncErrorNotification(IGlpTranslations translations)
		{
			_translations = translations;
		}

		public string Title { get { return _translations.AnErrorOccuredWhenDownloadingGLPRecords; } }

		public string Message
		{
			get
			{
				return _translations.AnErrorOccuredWhenDownloadingSomeGLPRecordsOntoThisMachineSomeRecordsCouldNotBeDownloadedProperly;
			}
		}
	}
}
