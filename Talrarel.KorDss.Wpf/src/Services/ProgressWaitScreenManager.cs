/*
 * Drives a single progress overlay. The view-model and view are built once in the constructor and
 * reused on each Display. Hide closes the overlay by the ProgressWaitView type's full name.
 * Message and percentage writes go through the injected dispatcher's Invoke rather than being made
 * directly.
 */
using System;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Wpf.ViewModels;
using Talrarel.KorDss.Wpf.Views;

namespace Talrarel.KorDss.Wpf.Services
{
	public class ProgressWaitScreenManager : IProgressWaitScreenManager
	{
		private readonly IDispatcher _dispatcher;
		private readonly IShellNavigatorService _navigatorService;
		private readonly ProgressWaitViewModel _progressWaitViewModel;
		private readonly ProgressWaitView _progressWaitView;

		public ProgressWaitScreenManager(IShellNavigatorService navigatorService, IDispatcher dispatcher)
		{
			_navigatorService = navigatorService;
			_progressWaitViewModel = new ProgressWaitViewModel();
			_progressWaitView = new ProgressWaitView(_progressWaitViewModel);
		    _dispatcher = dispatcher;
		}

		public void Display()
		{
			_navigatorService.OverlayNavigate(_progressWaitView);
		}

		public void Hide()
		{
			_navigatorService.CloseOverlay(typeof (ProgressWaitView).ToString());
		}

		public void SetMessage(String message)
		{
		    // The lambda captures message, so the dispatcher writes the value passed to this call.
		    _dispatcher.Invoke(() => _progressWaitViewModel.WaitProgressMessage = message);
		}

		public void SetProgressPercentage(Double progressPercentage)
		{
		    _dispatcher.Invoke(() => _progressWaitViewModel.WaitProgressValue = progressPercentage);
		}
	}
}
