/*
 * Turns each user-facing event into a notification object built with the matching set of
 * translations, then passes it to the popup manager through the dispatcher. Yes/no prompts carry
 * the caller's callbacks, which run only when the user answers. OK notices carry no callback. Each
 * public method builds a new notification on every call.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Shell.Notifications
{
	internal class UserNotifier : IUserNotifier
	{
		private readonly IPopupManager _popupManager;
		private readonly IShellTranslations _shellTranslations;
		private readonly IGlpTranslations _glpTranslations;
		private readonly IInstrumentConfigTranslations _instrumentConfigTranslations;
		private readonly IDispatcher _dispatcher;

		public UserNotifier(IPopupManager popupManager, IShellTranslations shellTranslations, IInstrumentConfigTranslations instrumentConfigTranslations, IGlpTranslations glpTranslations, IDispatcher dispatcher)
		{
			_popupManager = popupManager;
			_shellTranslations = shellTranslations;
			_instrumentConfigTranslations = instrumentConfigTranslations;
			_glpTranslations = glpTranslations;
			_dispatcher = dispatcher;
		}

		public void CsvSyncError_ConfirmDeleteFiles(IEnumerable<string> erroredFiles, System.Action onYes)
		{
			var message = new CsvSyncErrorNotification(_shellTranslations, erroredFiles, onYes);
			Show(message);
		}

		/// <summary>
		/// Passes the file list and callback straight to the prompt; onYes runs only on a Yes
		/// answer and never on No.
		/// </summary>
		public void BitmapSyncError_ConfirmDelete(System.Collections.Generic.List<string> erroredFiles, System.Action onYes)
		{
			var message = new BitmapSyncErrorNotification(_shellTranslations, erroredFiles, onYes);
			Show(message);
		}

		public void ConfirmDelete(System.Action onConfirm, System.Action onDeny)
		{
			var message = new ConfirmDeleteNotification(onConfirm, onDeny, _instrumentConfigTranslations);
			Show(message);
		}

		public void CantDeleteSiteGroup(System.Collections.Generic.List<string> names)
		{
			var message = new CantDeleteSiteGroupNotification(names, _instrumentConfigTranslations);
			Show(message);
		}

		public void SaveSettingsFail()
		{
			var message = new SaveSettingsFailNotification(_shellTranslations);
			Show(message);
		}

		/// <summary>
		/// Builds the notice here and calls the popup manager inside the dispatcher directly, the
		/// same route that Show takes.
		/// </summary>
		public void CantImportSelectedFile()
		{
			var message = new CantImportSelectedFileNotification(_shellTranslations);

			_dispatcher.Invoke(() =>
			{
				_popupManager.Show(message);
			});
		}

		public void GlpSyncError()
		{
			var message = new GlpSyncErrorNotification(_glpTranslations);

			_dispatcher.Invoke(() =>
			{
				_popupManager.Show(message);
			});
		}

		/// <summary>
		/// Both Show overloads route the popup call through the dispatcher instead of calling the
		/// popup manager on the current thread. The notification's static type decides which
		/// overload is used.
		/// </summary>
		public void Show(IYesNoNotification notification)
		{
			_dispatcher.Invoke(() =>
			{
				_popupManager.Show(notification);
			});
		}

		public void Show(IOkNotification notification)
		{
			_dispatcher.Invoke(() =>
			{
				_popupManager.Show(notification);
			});
		}
	}
}
