/*
 * Builds a yes/no prompt that reports bitmap files which failed to download and process, and asks
 * whether to delete them. A Yes answer runs the callback given at construction, and a No answer
 * does nothing. The message text is fixed once in the constructor, but the title is read again
 * from the translations each time it is accessed.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class BitmapSyncErrorNotification : IYesNoNotification
	{
		private readonly IShellTranslations _translations;
		private readonly System.Action _onYes;

		public string Title
		{
			get { return _translations.AnErrorOccurredWhenDownloadingBitmapData; }
		}

		public string Message { get; private set; }

		public BitmapSyncErrorNotification(IShellTranslations translations, System.Collections.Generic.IEnumerable<string> erroredFiles, System.Action onYes)
		{
			_translations = translations;
			_onYes = onYes;
			SetMessage(erroredFiles);
		}

		private void SetMessage(System.Collections.Generic.IEnumerable<string> erroredFiles)
		{
			// The file sequence is enumerated here, once, so later changes to the caller's
			// sequence do not alter Message.
			Message = new MessageWithList(GetMessageBeginning(), erroredFiles, GetMessageEnd()).ToString();
		}

		private string GetMessageBeginning()
		{
			return
				_translations.AnErrorOccurredWhenDownloadingBitmapDataFromTheHandheld
				+ System.Environment.NewLine
				+ _translations.TheFollowingFilesCouldNotBeDownloadedAndProcessed_extra;
		}

		private string GetMessageEnd()
		{
			return _translations.WouldYouLikeToDeleteThoseFiles_extra;
		}

		public void DoYes()
		{
			_onYes();
		}

		public void DoNo()
		{
		}
	}
}
