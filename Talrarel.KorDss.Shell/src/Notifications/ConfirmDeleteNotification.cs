/*
 * Wraps a delete confirmation as a yes/no notification whose title and message come from the
 * instrument-configuration translations on each access.
 */
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class ConfirmDeleteNotification : IYesNoNotification
	{
		private readonly System.Action _onConfirm;
		private readonly System.Action _onDeny;
		private readonly IInstrumentConfigTranslations _translations;

		public ConfirmDeleteNotification(System.Action onConfirm, System.Action onDeny, IInstrumentConfigTranslations translations)
		{
			_onConfirm = onConfirm;
			_onDeny = onDeny;
			_translations = translations;
		}

		public string Title { get { return _translations.AreYouSure; } }
		public string Message { get { return _translations.AreYouSureYouWouldLikeToDeleteTheSelectedResults; } }
		/// <summary>
		/// Yes and No each run the matching callback passed in; invoking a null callback throws
		/// only when that answer is chosen.
		/// </summary>
		public void DoYes() { _onConfirm(); }
		public void DoNo() { _onDeny(); }
	}
}
