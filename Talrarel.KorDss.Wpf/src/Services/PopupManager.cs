/*
 * Opens each dialog as an overlay through the shell navigator service: the wait screen, an
 * interval picker, yes/no and text prompts, and OK messages. OK messages pass through a queue
 * whose head is the one on screen. When that message closes, its callback dequeues it and shows
 * the next, so queued OK messages appear one after another. Yes/no prompts skip the queue and open
 * at once. The wait screen is opened and closed by the WaitView type's full name, and its text
 * goes to the injected WaitViewModel.
 */
using System;
using System.Collections.Concurrent;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Wpf.ViewModels;
using Talrarel.KorDss.Wpf.Views;

namespace Talrarel.KorDss.Wpf.Services
{
	public class PopupManager : IPopupManager
	{
		private readonly IShellNavigatorService _navigatorService;
		private readonly WaitViewModel _waitViewModel;

		private readonly ConcurrentQueue<MessageBoxViewModel> _popupQueue = new ConcurrentQueue<MessageBoxViewModel>();
		private readonly object _queueLock = new object();

		#region Constructors

		public PopupManager(IShellNavigatorService navigatorService, WaitViewModel waitViewModel)
		{
			_navigatorService = navigatorService;
			_waitViewModel = waitViewModel;
		}

		#endregion

		#region IPopupManager Members

		public void ShowWaitScreen()
		{
			// The relative URI is built from the same type-name string that HideWaitScreen passes
			// to CloseOverlay, so both must keep using WaitView.
			var uri = new Uri(typeof(WaitView).ToString(), UriKind.Relative);
			_navigatorService.OverlayNavigate(uri);
		}

		public void UpdateWaitScreenText(string text) {
			_waitViewModel.RealTimeTextToDisplay = text;
		}

		public void HideWaitScreen()
		{
			_navigatorService.CloseOverlay(typeof(WaitView).ToString());
		}

		public void ShowPopupInterval(String title, 
			TimeSpan minInterval, 
			TimeSpan maxInterval,
			TimeSpan defaultInterval, 
			Action<TimeSpan> successCallback)
		{
			var popupViewModel = new PopupSetIntervalViewModel(title, _navigatorService,
				successCallback, minInterval, maxInterval, defaultInterval);
			var popupView = new PopupSetIntervalView(popupViewModel);
			_navigatorService.OverlayNavigate(popupView);
		}
		public void EnqueueOkMessage(String title, String message) {
			// Runs when the shown message closes, and the bool is ignored. Example: if A, B and C
			// are enqueued, A shows first; closing A dequeues it and shows B, and so on until the
			// queue is empty.
			Action<bool> callback = b => {
				MessageBoxViewModel model;
				_popupQueue.TryDequeue(out model);
				if (!_popupQueue.IsEmpty) {
					DisplayNext();
				}
			};

			var messageBoxModelRelayCommand = new MessageBoxViewModel(title, message, true, callback, _navigatorService);

			bool wasEmpty;	//this lock is here to assure there's no race condition 
			lock (_queueLock) {
				wasEmpty = _popupQueue.IsEmpty;
				_popupQueue.Enqueue(messageBoxModelRelayCommand);
			}
			// Only the caller that found the queue empty shows its message; any other message is
			// reached later through the displayed message's callback.
			if (wasEmpty) { DisplayNext(); }
		}
		private void DisplayNext() {
			//the message will not be removed here. When the OK button is pressed then the message will be removed
			MessageBoxViewModel model;
			if (_popupQueue.TryPeek(out model)) {
				var messageBoxView = new MessageBoxView(model);
				_navigatorService.OverlayNavigate(messageBoxView);
			}
		}

		public void ShowYesNoMessage(String title, String message, Action<bool> responseCallback)
		{
			var messageBoxModelRelayCommand = new MessageBoxViewModel(title, message, false, responseCallback, _navigatorService);
			var messageBoxView = new MessageBoxView(messageBoxModelRelayCommand);
			_navigatorService.OverlayNavigate(messageBoxView);
		}

		/// <summary>
		/// Maps the bool answer to one of two actions, and a null action is skipped.
		/// </summary>
		public void ShowYesNoMessage(String title, String message, Action onYes, Action onNo)
		{
			Action<bool> callback = isYes =>
			{
				if (isYes)
				{
					if (onYes != null) { onYes(); }
				}
				else
				{
					if (onNo != null) { onNo(); }
				}
			};
			ShowYesNoMessage(title, message, callback);
		}

		public void ShowTextEnterPopup(String title, Action<String> callback)
		{
			var viewModel = new PopupTextEnterViewModel(title, callback, _navigatorService);
			var textEnterView = new PopupTextEnterView(viewModel);
			_navigatorService.OverlayNavigate(textEnterView);
		}


		#region INotifier Members

		public void Show(IOkNotification notification) {
			EnqueueOkMessage(notification.Title, notification.Message);
		}

		public void Show(IYesNoNotification notification) {
			ShowYesNoMessage(notification.Title, notification.Message, notification.DoYes, notification.DoNo);
		}

		#endregion

		#endregion
	}
}
